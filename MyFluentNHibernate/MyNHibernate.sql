create table "User" (
    UserID integer primary key autoincrement,
    UserName text,
    Password text,
    CreateTime datetime
);

create table UserDetail (
    UserID integer primary key references "User" (UserID),
    LastUpdated datetime,
    [First Name] text,
    [Last Name] text
);

create table "Order" (
    OrderID integer primary key autoincrement,
    Price real,
    State integer,
    Address text,
    Coignee text,
    CreateTime datetime,
    Zip text,
    UserID integer references "User" (UserID)
);

create table Product (
    ProductID integer primary key autoincrement,
    CreateTime datetime,
    Name text,
    Price numeric
);

create table Book (
    ProductID integer primary key references Product (ProductID),
    Author text
);

create table Mobile (
    ProductID integer primary key references Product (ProductID),
    Brand text,
    Number text
);
