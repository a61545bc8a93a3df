/*
 * Wraps the application proxy for the inspection-item screen behind one shared instance. Each
 * method passes its request to one proxy call, stores the reply in the shared ClientParam.GetParam
 * and checks ClientParam.IsSuccess right after. On success it returns the result table or true;
 * otherwise it shows the reply through Clientlib.ErrorShow and returns null or false, so callers
 * only branch on the result and show no error themselves.
 */
using System.Windows.Forms;

using Obdalin.Framework;
using Obdalin.AppLib.APQC10;
using Obdalin.ClientLibrary;

namespace Obdalin.Forms
{
    /// <summary>
    /// 类Client的职责之一是与应用程序服务对象的
    /// 连接，并处理通讯异常
    /// </summary>
    public class QC10Client
    {
        /// <summary>
        /// One proxy is created with the singleton and serves every call made through Instance.
        /// </summary>
        private AppProxy proxy;

        /* Creat a singleton of Client. */
        public static readonly QC10Client Instance = new QC10Client();

        #region 检验项目部件维护
        /// <summary>
        /// 构造函数
        /// </summary>
        private QC10Client()
        {
            this.proxy = new AppProxy();
        }

        //目的:查询检验项目部件表头数据
        public ExchTable GetDataH(ExchData param)
        {
            ExchTable dt = null;
            // Each call overwrites GetParam, so IsSuccess is read at once, before any other
            // request can replace the reply.
            ClientParam.GetParam = proxy.GetDataH(param);
            if (ClientParam.IsSuccess)
            {
                // The header table is read from the reply under mesqc10h, matching the key the
                // form uses.
                dt = (ExchTable)ClientParam.GetParam["mesqc10h"];
            }
            else
            {
                // The error is shown here; the form only sees the null result.
                Clientlib.ErrorShow(ClientParam.GetParam);
            }
            return dt;
        }

        //目的:删除检验项目部件表头数据
        public bool DeleteH(ExchData param)
        {
            bool flag = false;
            ClientParam.GetParam = proxy.DeleteH(param);
            if (ClientParam.IsSuccess)
            {
                flag = true;
            }
            else
            {
                Clientlib.ErrorShow(ClientParam.GetParam);
            }
            return flag;
        }

        //目的:增加或修改检验项目部件表头数据
        public bool SaveDataH(ExchData param)
        {
            bool flag = false;
            ClientParam.GetParam = proxy.SaveDataH(param);
            if (ClientParam.IsSuccess)
            {
                flag = true;
            }
            else
            {
                Clientlib.ErrorShow(ClientParam.GetParam);
            }
            return flag;
        }

        //目的:查询检验项目部件表身数据
        public ExchTable GetDataD1(ExchData param)
        {
            ExchTable dt = null;
            ClientParam.GetParam = proxy.GetDataD1(param);
            if (ClientParam.IsSuccess)
            {
                // Line rows come back under mesqc10d1, the same key used when saving and deleting
                // lines.
                dt = (ExchTable)ClientParam.GetParam["mesqc10d1"];
            }
            else
            {
                Clientlib.ErrorShow(ClientParam.GetParam);
            }
            return dt;
        }

        /// <summary>
        /// 删除检验属性明细栏位
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool DeleteD1(ExchData param)
        {
            bool flag = false;
            ClientParam.GetParam = proxy.DeleteD1(param);
            if (ClientParam.IsSuccess)
            {
                flag = true;
            }
            else
            {
                Clientlib.ErrorShow(ClientParam.GetParam);
            }
            return flag;
        }

        /// <summary>
        /// 保存检验属性明细栏位
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool SaveDataD1(ExchData param)
        {
            bool flag = false;
            ClientParam.GetParam = proxy.SaveDataD1(param);
            if (ClientParam.IsSuccess)
            {
                flag = true;
            }
            else
            {
                Clientlib.ErrorShow(ClientParam.GetParam);
            }
            return flag;
        }
        #endregion
    }
}
