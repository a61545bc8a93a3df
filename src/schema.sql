create table if not exists mesqc10h (
  qc_itno varchar(20) not null primary key,
  qc_itnm varchar(60),
  qc_remark varchar(200)
);
create table if not exists mesqc10d1 (
  qc_itno varchar(20) not null,
  qc_seq int not null,
  qc_value varchar(100),
  primary key (qc_itno, qc_seq),
  foreign key (qc_itno) references mesqc10h (qc_itno) on update cascade on delete cascade
);
