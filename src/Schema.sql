create table tb_Plan (Id INTEGER PRIMARY KEY, Content TEXT);
create table tb_Play (Id INTEGER PRIMARY KEY, PlanId INTEGER, Title TEXT, BeginTime TEXT, EndTime TEXT,
    Week1 TEXT, Week2 TEXT, Week3 TEXT, Week4 TEXT, Week5 TEXT, Week6 TEXT, Week0 TEXT,
    FilePath TEXT, PlayMode TEXT, LoopPlay TEXT, Volume INTEGER);
create table tb_Holiday (Id INTEGER PRIMARY KEY, Title TEXT, BeginDate TEXT, EndDate TEXT);
insert into tb_Plan (Id, Content) values (1, '默认时间表');
