create table Probe (Id integer);
