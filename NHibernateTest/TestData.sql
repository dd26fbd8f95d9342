insert into "User" (UserID, UserName, Password, CreateTime) values (1, 'robin', 'iloverobin', '2009-07-08 11:00:00');
insert into "Order" (Price, State, Address, Coignee, CreateTime, Zip, UserID) values
    (1500, 0, 'Alex & Robin ''s Home', 'Robin', '2009-07-08 11:00:00', '200000', 1),
    (1500, 0, 'Alex & Robin ''s Home', 'Robin', '2009-07-08 11:00:00', '200000', 1),
    (1500, 0, 'Alex & Robin ''s Home', 'Robin', '2009-07-08 11:00:00', '200000', 1);
