-- CET4: the tables and columns that the program reads and writes, with a few sample rows.
create table Tab_User (
    UID int identity(1,1) primary key,
    UserName nvarchar(50) not null,
    PWD nvarchar(50) not null,
    ZKZH nvarchar(50) null,
    Name nvarchar(50) null,
    IDNumber nvarchar(50) null,
    School nvarchar(100) null,
    Sex nvarchar(10) null,
    PhotoPath nvarchar(200) null
);

create table Tab_WholeQuestion (
    WholeQuestionID int primary key,
    Analysis nvarchar(4000) null
);

create table Tab_SingleQuestion (
    SingleQuestionID int primary key,
    QuestionNo nvarchar(20) not null,
    TopicNeeds nvarchar(1000) null,
    WholeQuestionID int not null references Tab_WholeQuestion (WholeQuestionID),
    RightAnswer nvarchar(10) null
);

create table Tab_Option (
    OptionID int primary key,
    SingleQuestionID int not null references Tab_SingleQuestion (SingleQuestionID),
    OptionNo nvarchar(10) not null,
    OptionContent nvarchar(1000) null
);

insert into Tab_WholeQuestion (WholeQuestionID, Analysis) values (1, 'The passage says the library opens at eight and that students must show their cards at the door.');

insert into Tab_SingleQuestion (SingleQuestionID, QuestionNo, TopicNeeds, WholeQuestionID, RightAnswer) values (1, '1', 'When does the library open?', 1, 'B');
insert into Tab_SingleQuestion (SingleQuestionID, QuestionNo, TopicNeeds, WholeQuestionID, RightAnswer) values (2, '2', 'What must students show at the door?', 1, 'C');

insert into Tab_Option (OptionID, SingleQuestionID, OptionNo, OptionContent) values (1, 1, 'A', 'At seven.');
insert into Tab_Option (OptionID, SingleQuestionID, OptionNo, OptionContent) values (2, 1, 'B', 'At eight.');
insert into Tab_Option (OptionID, SingleQuestionID, OptionNo, OptionContent) values (3, 1, 'C', 'At nine.');
insert into Tab_Option (OptionID, SingleQuestionID, OptionNo, OptionContent) values (4, 1, 'D', 'At ten.');
insert into Tab_Option (OptionID, SingleQuestionID, OptionNo, OptionContent) values (5, 2, 'A', 'Their tickets.');
insert into Tab_Option (OptionID, SingleQuestionID, OptionNo, OptionContent) values (6, 2, 'B', 'Their books.');
insert into Tab_Option (OptionID, SingleQuestionID, OptionNo, OptionContent) values (7, 2, 'C', 'Their cards.');
insert into Tab_Option (OptionID, SingleQuestionID, OptionNo, OptionContent) values (8, 2, 'D', 'Their passports.');
