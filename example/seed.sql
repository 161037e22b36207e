DELETE FROM Configuration
INSERT INTO Configuration (StoreID, StoreName, StoreCity) VALUES (1, N'Corner Shop', N'Leeds')
DELETE FROM Cashier
INSERT INTO Cashier (Number, Name, Password, [Privileges]) VALUES ('101', N'Ann', '1234', 1)
DELETE FROM Department
INSERT INTO Department (Code, Name) VALUES ('BAK', N'Bakery')
INSERT INTO Department (Code, Name) VALUES ('DRY', N'Dry goods')
