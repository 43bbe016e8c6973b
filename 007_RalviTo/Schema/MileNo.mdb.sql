create table Probe2 (Id integer);
