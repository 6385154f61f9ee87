-- WelmeZo 论坛数据库（PostgreSQL）。可重复执行：已有的表与数据保持不变。
create table if not exists Accounts (
	id serial primary key,
	username varchar(50) not null unique,
	password varchar(50) not null,
	usertype int not null default 0,
	UserFace varchar(255),
	QqId int default 0,
	EmailId varchar(100),
	BlogUrl varchar(255),
	RegDate timestamp not null default now(),
	PasswordQuestion varchar(100),
	PasswordAnswer varchar(100)
);

create table if not exists GB_Topic (
	ID serial primary key,
	Topic text,
	UserName varchar(50),
	LastName varchar(50),
	PostTime timestamp not null default now(),
	LastTime timestamp not null default now(),
	Views int not null default 0,
	Replies int not null default 0,
	QqId int default 0,
	EmailId varchar(100),
	BlogUrl varchar(255)
);

create table if not exists GB_Posts (
	ID serial primary key,
	ThreadID int not null,
	UserFace varchar(255),
	IsTopic int not null default 0,
	IsAdmin varchar(10),
	UserName varchar(50),
	PostSubject text,
	PostContent text,
	PostIP varchar(50),
	PostTime timestamp not null default now(),
	QqId int default 0,
	EmailId varchar(100),
	BlogUrl varchar(255)
);

create table if not exists GB_Affiche (
	ID serial primary key,
	Title varchar(255),
	Content text,
	StartTime varchar(50),
	EndTime varchar(50),
	UserName varchar(50)
);

-- 初始版主：admin / admin888（密码存为 MD5 十六进制大写，与 Create_Account 相同）
insert into Accounts(username,password,usertype,UserFace)
	select 'admin','7FEF6171469E80D32C0559F88B377245',0,'images/head/1.gif'
	where not exists (select 1 from Accounts where username='admin');
