-- The store database's tables, in the plainest T-SQL: one CREATE TABLE each,
-- SQL Server types as the library reads them, no indexes, keys between tables or code. The SQL Server
-- stand-in (stubs/SqlServer) starts every new database from this script. A head-office database also runs
-- RMSPOP_HQ.sql: the presence of HQConfiguration makes a database the head office's.

CREATE TABLE [dbo].[Accounting] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TableName] nvarchar(30) NULL DEFAULT (''),
    [FieldName] nvarchar(30) NULL DEFAULT (''),
    [Description] nvarchar(50) NULL DEFAULT (''),
    [DetailID] int NULL DEFAULT (0),
    [DisplayPosition] int NULL DEFAULT (0),
    [StoreID] int NULL DEFAULT (0),
    [DebitAccount] nvarchar(100) NULL DEFAULT (''),
    [CreditAccount] nvarchar(100) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[AccountingAccounts] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AccountNumber] nvarchar(20) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[AccountType] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [HQID] int NULL DEFAULT (0),
    [Code] nvarchar(17) NULL DEFAULT (''),
    [Description] nvarchar(30) NULL DEFAULT (''),
    [DateDueType] int NULL DEFAULT (0),
    [GracePeriod] int NULL DEFAULT (0),
    [MinimumFinanceCharge] money NULL DEFAULT (0),
    [AnnualInterestRate] float NULL DEFAULT (0),
    [ApplyFinanceChargesOnFinanceCharges] bit NULL DEFAULT (0),
    [MinimumPayment] money NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[Alias] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemID] int NULL DEFAULT (0),
    [Alias] nvarchar(25) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[AR_Account] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number] nvarchar(20) NULL DEFAULT (''),
    [Name] nvarchar(50) NULL DEFAULT (''),
    [Company] nvarchar(50) NULL DEFAULT (''),
    [Title] nvarchar(20) NULL DEFAULT (''),
    [FirstName] nvarchar(30) NULL DEFAULT (''),
    [LastName] nvarchar(50) NULL DEFAULT (''),
    [Address1] nvarchar(50) NULL DEFAULT (''),
    [Address2] nvarchar(50) NULL DEFAULT (''),
    [City] nvarchar(50) NULL DEFAULT (''),
    [State] nvarchar(20) NULL DEFAULT (''),
    [Zip] nvarchar(20) NULL DEFAULT (''),
    [Country] nvarchar(30) NULL DEFAULT (''),
    [PhoneNumber] nvarchar(30) NULL DEFAULT (''),
    [FaxNumber] nvarchar(30) NULL DEFAULT (''),
    [EMail] nvarchar(255) NULL DEFAULT (''),
    [CreditLimit] money NULL DEFAULT (0),
    [CustomCode1] int NULL DEFAULT (0),
    [CustomCode2] int NULL DEFAULT (0),
    [CustomCode3] int NULL DEFAULT (0),
    [CustomCode4] int NULL DEFAULT (0),
    [CustomCode5] int NULL DEFAULT (0),
    [CustomText1] nvarchar(30) NULL DEFAULT (''),
    [CustomText2] nvarchar(30) NULL DEFAULT (''),
    [CustomText3] nvarchar(30) NULL DEFAULT (''),
    [CustomText4] nvarchar(30) NULL DEFAULT (''),
    [CustomText5] nvarchar(30) NULL DEFAULT (''),
    [CustomDate1] datetime NULL,
    [CustomDate2] datetime NULL,
    [CustomDate3] datetime NULL,
    [CustomDate4] datetime NULL,
    [CustomDate5] datetime NULL,
    [Picture] varbinary(max) NULL,
    [Notes] nvarchar(max) NULL,
    [GroupID] int NULL DEFAULT (0),
    [PayTermsID] int NULL DEFAULT (0),
    [FinChargeID] int NULL DEFAULT (0),
    [ManagerID] int NULL DEFAULT (0),
    [ApplicationMethod] int NULL DEFAULT (0),
    [StatementType] int NULL DEFAULT (0),
    [StatementDelivery] int NULL DEFAULT (0),
    [StatementAddress] nvarchar(255) NULL DEFAULT (''),
    [StoreID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[AR_AccountGroup] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CreditLimit] money NULL DEFAULT (0),
    [PayTermsID] int NULL DEFAULT (0),
    [FinChargeID] int NULL DEFAULT (0),
    [ManagerID] int NULL DEFAULT (0),
    [ApplicationMethod] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[AR_AccountLink] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [LinkID] int NULL DEFAULT (0),
    [LinkType] tinyint NULL DEFAULT (0),
    [AccountID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[Batch] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [BatchNumber] int NULL DEFAULT (0),
    [RegisterID] int NULL DEFAULT (0),
    [Status] int NOT NULL DEFAULT (0),
    [OpeningTime] datetime NULL,
    [ClosingTime] datetime NULL,
    [OpeningTotal] money NULL DEFAULT (0),
    [ClosingTotal] money NULL DEFAULT (0),
    [ExportedFromHQ] bit NULL DEFAULT (0),
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[BBitem] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number] int NULL DEFAULT (0),
    [Date] datetime NULL,
    [Accountnumber] nvarchar(20) NULL DEFAULT (''),
    [Cashiername] nvarchar(50) NULL DEFAULT (''),
    [Amount] money NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[Cashier] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number] nvarchar(9) NOT NULL DEFAULT (''),
    [Name] nvarchar(50) NOT NULL DEFAULT (''),
    [Password] nvarchar(50) NULL DEFAULT (''),
    [SecurityLevel] smallint NOT NULL DEFAULT (0),
    [Privileges] int NOT NULL DEFAULT (0),
    [Telephone] nvarchar(30) NOT NULL DEFAULT (''),
    [EmailAddress] nvarchar(255) NOT NULL DEFAULT (''),
    [OverShortLimitType] smallint NOT NULL DEFAULT (0),
    [MaxOverShortAmount] money NOT NULL DEFAULT (0),
    [MaxOverShortPercent] float NOT NULL DEFAULT (0),
    [Inactive] bit NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[Category] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DepartmentID] int NULL DEFAULT (0),
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Name] nvarchar(30) NOT NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[Check] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [LookupCode] nvarchar(30) NULL DEFAULT (''),
    [AccountName] nvarchar(30) NULL DEFAULT (''),
    [StatusCode] smallint NULL DEFAULT (0),
    [StoreID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[Configuration] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NOT NULL DEFAULT (0),
    [StoreName] nvarchar(30) NULL DEFAULT (''),
    [StoreAddress1] nvarchar(30) NULL DEFAULT (''),
    [StoreAddress2] nvarchar(30) NULL DEFAULT (''),
    [StoreCity] nvarchar(30) NULL DEFAULT (''),
    [StoreState] nvarchar(20) NULL DEFAULT (''),
    [StoreZip] nvarchar(15) NULL DEFAULT (''),
    [StoreCountry] nvarchar(20) NULL DEFAULT (''),
    [StorePhone] nvarchar(14) NULL DEFAULT (''),
    [StoreFax] nvarchar(14) NULL DEFAULT (''),
    [StoreEmail] nvarchar(255) NULL DEFAULT (''),
    [SerialNumber] nvarchar(50) NULL DEFAULT (''),
    [AccountingInterface] int NOT NULL DEFAULT (0),
    [CostUpdateMethod] int NOT NULL DEFAULT (0),
    [TaxSystem] int NOT NULL DEFAULT (0),
    [TaxBasis] int NOT NULL DEFAULT (0),
    [TaxField] int NOT NULL DEFAULT (0),
    [ItemTaxID] int NOT NULL DEFAULT (0),
    [VATDetailID] nvarchar(50) NULL DEFAULT (''),
    [VATRegistrationNumber] nvarchar(20) NULL DEFAULT (''),
    [Options] int NOT NULL DEFAULT (0),
    [Options2] int NOT NULL DEFAULT (0),
    [Options3] int NOT NULL DEFAULT (0),
    [Options4] int NOT NULL DEFAULT (0),
    [UseLandedCost] bit NOT NULL DEFAULT (0),
    [DefaultDistributionMethod] int NOT NULL DEFAULT (0),
    [PriceCalculationRule] int NOT NULL DEFAULT (0),
    [LayawayExpirationDays] smallint NOT NULL DEFAULT (0),
    [LayawayDeposit] real NOT NULL DEFAULT (0),
    [BackOrderExpirationDays] smallint NOT NULL DEFAULT (0),
    [BackorderDeposit] float NOT NULL DEFAULT (0),
    [WorkOrderDueDays] smallint NOT NULL DEFAULT (0),
    [WorkOrderDeposit] float NOT NULL DEFAULT (0),
    [QuoteExpirationDays] smallint NOT NULL DEFAULT (0),
    [VoucherExpirationDays] smallint NOT NULL DEFAULT (0),
    [defaultTenderId] int NOT NULL DEFAULT (0),
    [PasswordExpireCheck] bit NOT NULL DEFAULT (0),
    [ReminderPeriod] int NOT NULL DEFAULT (0),
    [PasswordWillExpire] int NOT NULL DEFAULT (0),
    [KeepPasswordHistory] int NOT NULL DEFAULT (0),
    [AccountLockedCheck] bit NOT NULL DEFAULT (0),
    [LockOutAttempts] int NOT NULL DEFAULT (0),
    [LockOutPeriod] int NOT NULL DEFAULT (0),
    [ComplexityRequired] bit NOT NULL DEFAULT (0),
    [PasswordLength] int NOT NULL DEFAULT (0),
    [NoOfUpperCase] int NOT NULL DEFAULT (0),
    [NoOfNumeric] int NOT NULL DEFAULT (0),
    [NoOfSpecialChar] int NOT NULL DEFAULT (0),
    [useAutonumberConfig] bit NOT NULL DEFAULT (0),
    [NumberFormat] nvarchar(50) NULL DEFAULT (''),
    [NextNumber] nvarchar(50) NULL DEFAULT (''),
    [NextAutoAccountNumber] int NOT NULL DEFAULT (0),
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[CONFIGURATIONEXT] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [XmlData] xml NULL,
    [RandomWeightXmlData] xml NULL
)
GO

CREATE TABLE [dbo].[COUPON] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AccountNumber] nvarchar(20) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[Currency] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(30) NOT NULL DEFAULT (''),
    [ExchangeRate] float NOT NULL DEFAULT (1),
    [LocaleID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[CustomButtons] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number] int NULL DEFAULT (0),
    [Caption] nvarchar(50) NULL DEFAULT (''),
    [Style] int NULL DEFAULT (0),
    [Command] nvarchar(255) NULL DEFAULT (''),
    [Description] nvarchar(50) NULL DEFAULT (''),
    [Picture] image NULL,
    [MaskColor] int NULL DEFAULT (0),
    [UseMask] bit NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[CustomCaption] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Style] int NULL DEFAULT (0),
    [Caption] nvarchar(50) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[Customer] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [HQID] int NULL DEFAULT (0),
    [StoreID] int NULL DEFAULT (0),
    [AccountNumber] nvarchar(20) NOT NULL DEFAULT (''),
    [Title] nvarchar(20) NOT NULL DEFAULT (''),
    [FirstName] nvarchar(30) NOT NULL DEFAULT (''),
    [LastName] nvarchar(50) NOT NULL DEFAULT (''),
    [Company] nvarchar(50) NOT NULL DEFAULT (''),
    [Address] nvarchar(50) NOT NULL DEFAULT (''),
    [Address2] nvarchar(50) NOT NULL DEFAULT (''),
    [City] nvarchar(50) NOT NULL DEFAULT (''),
    [State] nvarchar(20) NOT NULL DEFAULT (''),
    [Zip] nvarchar(15) NOT NULL DEFAULT (''),
    [Country] nvarchar(20) NOT NULL DEFAULT (''),
    [PhoneNumber] nvarchar(30) NOT NULL DEFAULT (''),
    [FaxNumber] nvarchar(30) NOT NULL DEFAULT (''),
    [EmailAddress] nvarchar(255) NOT NULL DEFAULT (''),
    [TaxNumber] nvarchar(20) NOT NULL DEFAULT (''),
    [TaxExempt] bit NULL DEFAULT (0),
    [Employee] bit NOT NULL DEFAULT (0),
    [LimitPurchase] bit NULL DEFAULT (0),
    [GlobalCustomer] bit NOT NULL DEFAULT (0),
    [PriceLevel] smallint NULL DEFAULT (0),
    [CurrentDiscount] real NULL DEFAULT (0),
    [AccountBalance] money NOT NULL DEFAULT (0),
    [CreditLimit] money NOT NULL DEFAULT (0),
    [TotalSales] money NULL DEFAULT (0),
    [TotalSavings] money NULL DEFAULT (0),
    [TotalVisits] int NULL DEFAULT (0),
    [LastVisit] datetime NULL,
    [SalesRepID] int NULL DEFAULT (0),
    [CashierID] int NULL DEFAULT (0),
    [PrimaryShipToID] int NULL DEFAULT (0),
    [DefaultShippingServiceID] int NULL DEFAULT (0),
    [PictureName] nvarchar(50) NULL DEFAULT (''),
    [Notes] ntext NULL,
    [CustomText1] nvarchar(30) NULL DEFAULT (''),
    [CustomText2] nvarchar(30) NULL DEFAULT (''),
    [CustomText3] nvarchar(30) NULL DEFAULT (''),
    [CustomText4] nvarchar(30) NULL DEFAULT (''),
    [CustomText5] nvarchar(30) NULL DEFAULT (''),
    [CustomNumber1] float NULL DEFAULT (0),
    [CustomNumber2] float NULL DEFAULT (0),
    [CustomNumber3] float NULL DEFAULT (0),
    [CustomNumber4] float NULL DEFAULT (0),
    [CustomNumber5] float NULL DEFAULT (0),
    [CustomDate1] datetime NULL,
    [CustomDate2] datetime NULL,
    [CustomDate3] datetime NULL,
    [CustomDate4] datetime NULL,
    [CustomDate5] datetime NULL,
    [LastUpdated] datetime NULL,
    [SyncGuid] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[CustomerAlias] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AccountNumber] nvarchar(20) NULL DEFAULT (''),
    [AccountAlias] nvarchar(50) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[CustomerExt] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustomerId] int NULL DEFAULT (0),
    [XmlData] xml NULL
)
GO

CREATE TABLE [dbo].[Department] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [code] nvarchar(17) NOT NULL DEFAULT (''),
    [Name] nvarchar(30) NOT NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[Dimension] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DimensionName] nvarchar(40) NULL DEFAULT (''),
    [Description] nvarchar(40) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[DimensionAttribute] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DimensionId] int NULL DEFAULT (0),
    [Attribute] nvarchar(60) NULL DEFAULT (''),
    [Code] nvarchar(5) NULL DEFAULT (''),
    [DisplayOrder] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[GARROTIA_MaskProfile] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(20) NULL DEFAULT (''),
    [Description] nvarchar(30) NULL DEFAULT (''),
    [CreateMode] smallint NULL DEFAULT (0),
    [MatrixDimension1] int NULL DEFAULT (0),
    [MatrixDimension2] int NULL DEFAULT (0),
    [MatrixDimension3] int NULL DEFAULT (0),
    [ItemLookupCodeMask] nvarchar(50) NULL DEFAULT (''),
    [DescriptionMask] nvarchar(50) NULL DEFAULT (''),
    [BinLocationMask] nvarchar(50) NULL DEFAULT (''),
    [ExtendedDescriptionMask] nvarchar(50) NULL DEFAULT (''),
    [SubDescription1Mask] nvarchar(50) NULL DEFAULT (''),
    [SubDescription2Mask] nvarchar(50) NULL DEFAULT (''),
    [SubDescription3Mask] nvarchar(50) NULL DEFAULT (''),
    [MatrixLookupCodeMask] nvarchar(50) NULL DEFAULT (''),
    [MatrixDescriptionMask] nvarchar(50) NULL DEFAULT (''),
    [ItemTaxID] int NULL DEFAULT (0),
    [ItemBarcodeFormat] smallint NULL DEFAULT (0),
    [IsDefault] smallint NULL DEFAULT (0),
    [Deleted] bit NOT NULL DEFAULT (0),
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[ICW_Config] (
    [ID] int NOT NULL PRIMARY KEY,
    [Value] nvarchar(50) NULL DEFAULT (''),
    [Data] ntext NULL
)
GO

CREATE TABLE [dbo].[ICW_DimDetail] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DimID] int NULL DEFAULT (0),
    [Code] nvarchar(10) NULL DEFAULT (''),
    [Detail] nvarchar(30) NULL DEFAULT (''),
    [Sequence] int NULL DEFAULT (0),
    [Description] nvarchar(30) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[ICW_Dimension] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [HQID] int NULL DEFAULT (0),
    [Title] nvarchar(20) NULL DEFAULT (''),
    [Type] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[ICW_Profile] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(20) NULL DEFAULT (''),
    [Description] nvarchar(30) NULL DEFAULT (''),
    [SeqNoInMatrix] bit NULL DEFAULT (0),
    [UseAttributes] bit NULL DEFAULT (0),
    [UserFields] bit NULL DEFAULT (0),
    [CreateMode] smallint NULL DEFAULT (0),
    [CreateQty] smallint NULL DEFAULT (0),
    [MatrixTitleID1] int NULL DEFAULT (0),
    [MatrixTitleID2] int NULL DEFAULT (0),
    [MatrixTitleID3] int NULL DEFAULT (0),
    [ItemLookupCodeMask] nvarchar(50) NULL DEFAULT (''),
    [DescriptionMask] nvarchar(50) NULL DEFAULT (''),
    [ExtendedDescriptionMask] nvarchar(50) NULL DEFAULT (''),
    [BinLocationMask] nvarchar(50) NULL DEFAULT (''),
    [SubDescription1Mask] nvarchar(50) NULL DEFAULT (''),
    [SubDescription2Mask] nvarchar(50) NULL DEFAULT (''),
    [SubDescription3Mask] nvarchar(50) NULL DEFAULT (''),
    [LinkedLookupCodeMask] nvarchar(50) NULL DEFAULT (''),
    [LinkedDescriptionMask] nvarchar(50) NULL DEFAULT (''),
    [FormulaOrder] nvarchar(50) NULL DEFAULT (''),
    [CostFormula] nvarchar(50) NULL DEFAULT (''),
    [ReplacementCostFormula] nvarchar(50) NULL DEFAULT (''),
    [PriceFormula] nvarchar(50) NULL DEFAULT (''),
    [PriceAFormula] nvarchar(50) NULL DEFAULT (''),
    [PriceBFormula] nvarchar(50) NULL DEFAULT (''),
    [PriceCFormula] nvarchar(50) NULL DEFAULT (''),
    [ItemTaxID] int NULL DEFAULT (0),
    [ItemBarcodeFormat] smallint NULL DEFAULT (0),
    [SupplierTaxRate] float NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[ICW_UserFields] (
    [Number] int NOT NULL PRIMARY KEY,
    [Name] nvarchar(30) NULL DEFAULT (''),
    [FType] smallint NULL DEFAULT (0),
    [Length] int NULL DEFAULT (0),
    [Format] nvarchar(30) NULL DEFAULT (''),
    [Format1] int NULL DEFAULT (0),
    [Format2] int NULL DEFAULT (0),
    [ListValues] ntext NULL
)
GO

CREATE TABLE [dbo].[InventoryOffline] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [ItemID] int NULL DEFAULT (0),
    [DetailID] int NULL DEFAULT (0),
    [ReasonCodeID] int NULL DEFAULT (0),
    [Quantity] float NULL DEFAULT (0),
    [Comment] nvarchar(25) NULL DEFAULT (''),
    [PurchaseOrderID] int NULL DEFAULT (0),
    [Date] datetime NULL
)
GO

CREATE TABLE [dbo].[Item] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [HQID] int NULL DEFAULT (0),
    [ItemLookupCode] nvarchar(25) NOT NULL DEFAULT (''),
    [Description] nvarchar(30) NOT NULL DEFAULT (''),
    [ExtendedDescription] ntext NULL,
    [SubDescription1] nvarchar(30) NULL DEFAULT (''),
    [SubDescription2] nvarchar(30) NULL DEFAULT (''),
    [SubDescription3] nvarchar(30) NULL DEFAULT (''),
    [ItemType] smallint NOT NULL DEFAULT (0),
    [BinLocation] nvarchar(20) NULL DEFAULT (''),
    [DepartmentID] int NOT NULL DEFAULT (0),
    [CategoryID] int NOT NULL DEFAULT (0),
    [SupplierID] int NOT NULL DEFAULT (0),
    [TaxID] int NOT NULL DEFAULT (0),
    [Price] money NOT NULL DEFAULT (0),
    [PriceA] money NULL DEFAULT (0),
    [PriceB] money NULL DEFAULT (0),
    [PriceC] money NULL DEFAULT (0),
    [Cost] money NOT NULL DEFAULT (0),
    [LastCost] money NULL DEFAULT (0),
    [ReplacementCost] money NULL DEFAULT (0),
    [Quantity] float NOT NULL DEFAULT (0),
    [QuantityCommitted] float NOT NULL DEFAULT (0),
    [ReorderPoint] float NOT NULL DEFAULT (0),
    [RestockLevel] float NOT NULL DEFAULT (0),
    [Weight] float NOT NULL DEFAULT (0),
    [SerialNumberCount] int NOT NULL DEFAULT (0),
    [Inactive] bit NOT NULL DEFAULT (0),
    [DoNotOrder] bit NOT NULL DEFAULT (0),
    [DateCreated] datetime NULL DEFAULT (getdate()),
    [LastReceived] datetime NULL,
    [LastSold] datetime NULL,
    [LastCounted] datetime NULL,
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[ItemClass] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [HQID] int NULL DEFAULT (0),
    [ItemLookupCode] nvarchar(25) NOT NULL DEFAULT (''),
    [Description] nvarchar(30) NOT NULL DEFAULT (''),
    [ClassType] smallint NOT NULL DEFAULT (0),
    [Dimensions] smallint NOT NULL DEFAULT (0),
    [Title1] nvarchar(20) NOT NULL DEFAULT (''),
    [Title2] nvarchar(20) NOT NULL DEFAULT (''),
    [Title3] nvarchar(20) NOT NULL DEFAULT (''),
    [UseComponentPrice] bit NOT NULL DEFAULT (0),
    [Notes] ntext NULL,
    [DepartmentID] int NULL DEFAULT (0),
    [CategoryID] int NULL DEFAULT (0),
    [SupplierID] int NULL DEFAULT (0),
    [TaxID] int NULL DEFAULT (0),
    [Price] money NULL DEFAULT (0),
    [Cost] money NULL DEFAULT (0),
    [BarcodeFormat] smallint NULL DEFAULT (0),
    [SubDescription1] nvarchar(30) NULL DEFAULT (''),
    [SubDescription2] nvarchar(30) NULL DEFAULT (''),
    [SubDescription3] nvarchar(30) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[ItemClassComponent] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemClassID] int NULL DEFAULT (0),
    [ItemID] int NULL DEFAULT (0),
    [Quantity] float NULL DEFAULT (0),
    [Detail1] nvarchar(30) NULL DEFAULT (''),
    [Detail2] nvarchar(30) NULL DEFAULT (''),
    [Detail3] nvarchar(30) NULL DEFAULT (''),
    [Price] money NULL DEFAULT (0),
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[ItemCustomProperty] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(255) NULL DEFAULT (''),
    [Type] smallint NULL DEFAULT (0),
    [Inactive] bit NULL DEFAULT (0),
    [ListValue] ntext NULL
)
GO

CREATE TABLE [dbo].[ItemExt] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemId] int NULL DEFAULT (0),
    [XmlData] xml NULL
)
GO

CREATE TABLE [dbo].[ItemMessage] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [HQID] int NULL DEFAULT (0),
    [Title] nvarchar(30) NULL DEFAULT (''),
    [AgeLimit] smallint NULL DEFAULT (0),
    [Message] nvarchar(255) NULL DEFAULT (''),
    [DBTimeStamp] varbinary(8) NULL
)
GO

CREATE TABLE [dbo].[ItemTax] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(20) NOT NULL DEFAULT (''),
    [Options] int NULL DEFAULT (0),
    [TaxID01] int NULL DEFAULT (0),
    [TaxID02] int NULL DEFAULT (0),
    [TaxID03] int NULL DEFAULT (0),
    [TaxID04] int NULL DEFAULT (0),
    [TaxID05] int NULL DEFAULT (0),
    [TaxID06] int NULL DEFAULT (0),
    [TaxID07] int NULL DEFAULT (0),
    [TaxID08] int NULL DEFAULT (0),
    [TaxID09] int NULL DEFAULT (0),
    [TaxID10] int NULL DEFAULT (0),
    [ShowOnReceipt01] bit NULL DEFAULT (0),
    [ShowOnReceipt02] bit NULL DEFAULT (0),
    [ShowOnReceipt03] bit NULL DEFAULT (0),
    [ShowOnReceipt04] bit NULL DEFAULT (0),
    [ShowOnReceipt05] bit NULL DEFAULT (0),
    [ShowOnReceipt06] bit NULL DEFAULT (0),
    [ShowOnReceipt07] bit NULL DEFAULT (0),
    [ShowOnReceipt08] bit NULL DEFAULT (0),
    [ShowOnReceipt09] bit NULL DEFAULT (0),
    [ShowOnReceipt10] bit NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[Journal] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NOT NULL DEFAULT (0),
    [BatchNumber] int NOT NULL DEFAULT (0),
    [TransactionType] int NOT NULL DEFAULT (0),
    [ReferenceID] int NOT NULL DEFAULT (0),
    [OrderHistoryID] int NULL DEFAULT (0),
    [CashierID] int NULL DEFAULT (0),
    [CustomerID] int NULL DEFAULT (0),
    [RegisterID] int NULL DEFAULT (0),
    [Time] datetime NULL DEFAULT (getdate()),
    [ReceiptText] nvarchar(max) NULL,
    [ReceiptCompressed] varbinary(max) NULL,
    [Compressed] bit NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[JournalExt] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [JournalID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[LocationItemTax] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [ItemTaxID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[MatrixAttributeDisplayOrder] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [HQID] int NULL DEFAULT (0),
    [ItemClassID] int NULL DEFAULT (0),
    [Dimension] int NULL DEFAULT (0),
    [Attribute] nvarchar(30) NULL DEFAULT (''),
    [Code] nvarchar(5) NULL DEFAULT (''),
    [DisplayOrder] int NULL DEFAULT (0),
    [Inactive] bit NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[MELDADEX_ApplicationRole] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(20) NULL DEFAULT (''),
    [Name] nvarchar(50) NULL DEFAULT (''),
    [PrivilegesType] smallint NULL DEFAULT (0),
    [Privileges] ntext NULL,
    [OverShortLimitType] smallint NULL DEFAULT (0),
    [MaxOverShortAmount] money NULL DEFAULT (0),
    [MaxOverShortPercent] float NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[MELDADEX_Layout] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] varchar(50) NULL DEFAULT (''),
    [Description] varchar(max) NULL,
    [Data] ntext NULL,
    [Version] varchar(7) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[MELDADEX_LoginRole] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CashierID] int NULL DEFAULT (0),
    [PosRoleID] int NULL DEFAULT (0),
    [ManagerRoleID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[MELDADEX_Panel] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] varchar(50) NULL DEFAULT (''),
    [Description] varchar(max) NULL,
    [Data] ntext NULL,
    [Version] varchar(7) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[MELDADEX_POSProfile] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(20) NULL DEFAULT (''),
    [Description] nvarchar(30) NULL DEFAULT (''),
    [Profile] ntext NULL
)
GO

CREATE TABLE [dbo].[MELDADEX_WAM_PresetTareDetails] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TareConfigID] int NOT NULL DEFAULT (0),
    [ItemID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[MELDADEX_WAM_TareConfig] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Weight] float NULL DEFAULT (0),
    [Percent] float NULL DEFAULT (0),
    [Label] nvarchar(200) NULL DEFAULT (''),
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[NetDisplayChannel] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(50) NULL DEFAULT (''),
    [ShowCurrentItem] bit NULL DEFAULT (0),
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[NetDisplayURL] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ChannelID] int NULL DEFAULT (0),
    [URL] nvarchar(255) NULL DEFAULT (''),
    [Seconds] int NULL DEFAULT (0),
    [OrderPosition] int NULL DEFAULT (0),
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[NonTenderTransaction] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [BatchNumber] int NULL DEFAULT (0),
    [Time] datetime NULL DEFAULT (getdate()),
    [CashierID] int NULL DEFAULT (0),
    [TransactionType] int NULL DEFAULT (0),
    [Comment] nvarchar(255) NULL DEFAULT (''),
    [ReasonCodeID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[OrderHistory] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [BatchNumber] int NULL DEFAULT (0),
    [OrderID] int NULL DEFAULT (0),
    [TransactionNumber] int NULL DEFAULT (0),
    [Date] datetime NULL DEFAULT (getdate())
)
GO

CREATE TABLE [dbo].[PhysicalInventory] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [Code] nvarchar(17) NULL DEFAULT (''),
    [Description] nvarchar(100) NULL DEFAULT (''),
    [Status] int NULL DEFAULT (0),
    [OpenTime] datetime NULL,
    [CloseTime] datetime NULL,
    [LastRefresh] datetime NULL
)
GO

CREATE TABLE [dbo].[PhysicalInventoryEntry] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [PhysicalInventoryID] int NULL DEFAULT (0),
    [ReasonCodeID] int NULL DEFAULT (0),
    [CountTime] datetime NULL,
    [ItemID] int NULL DEFAULT (0),
    [BinLocation] nvarchar(100) NULL DEFAULT (''),
    [Price] money NULL DEFAULT (0),
    [Cost] money NULL DEFAULT (0),
    [QuantityCounted] float NULL DEFAULT (0),
    [QuantitySold] float NULL DEFAULT (0),
    [QuantityReturned] float NULL DEFAULT (0),
    [QuantityXferIn] float NULL DEFAULT (0),
    [QuantityXferOut] float NULL DEFAULT (0),
    [QuantityAdjusted] float NULL DEFAULT (0),
    [QuantityToOffline] float NULL DEFAULT (0),
    [QuantityFromOffline] float NULL DEFAULT (0),
    [QuantityRefreshed] float NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[POA_Charge] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NULL DEFAULT (''),
    [Description] nvarchar(50) NULL DEFAULT (''),
    [Inactive] bit NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[POA_Supplier] (
    [ID] int NOT NULL PRIMARY KEY,
    [Inactive] bit NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[POA_UOM] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NULL DEFAULT (''),
    [Name] nvarchar(50) NULL DEFAULT (''),
    [Inactive] bit NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[POD_LotNumber] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [LastUpdated] datetime NULL,
    [LotId] int NULL DEFAULT (0),
    [EntryId] int NULL DEFAULT (0),
    [ItemId] int NULL DEFAULT (0),
    [LotNumber] nvarchar(50) NULL DEFAULT (''),
    [Quantity] float NULL DEFAULT (0),
    [ExpiryDate] datetime NULL,
    [LotHistoryID] int NULL DEFAULT (0),
    [FromStoreID] int NULL DEFAULT (0),
    [OrderNumber] nvarchar(50) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[POD_Order] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number] nvarchar(50) NULL DEFAULT (''),
    [RMSID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[POD_OrderEntry] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OrderId] int NULL DEFAULT (0),
    [EntryId] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[POD_SerialNumber] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] datetime NULL,
    [Source] int NULL DEFAULT (0),
    [EntryID] int NULL DEFAULT (0),
    [SerialNumber1] nvarchar(50) NULL DEFAULT (''),
    [SerialNumber2] nvarchar(50) NULL DEFAULT (''),
    [SerialNumber3] nvarchar(50) NULL DEFAULT (''),
    [SerialID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[POH_ReqBatch] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NULL DEFAULT (''),
    [Name] nvarchar(50) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[PoleDisplayMessage] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [Description] nvarchar(25) NULL DEFAULT (''),
    [MessageLine1] nvarchar(255) NULL DEFAULT (''),
    [EffectLine1] smallint NULL DEFAULT (0),
    [UpdateRateLine1] smallint NULL DEFAULT (0),
    [DateAndTimeLine1] bit NULL DEFAULT (0),
    [ScrollChangeSizeLine1] smallint NULL DEFAULT (0),
    [MessageLine2] nvarchar(255) NULL DEFAULT (''),
    [EffectLine2] smallint NULL DEFAULT (0),
    [UpdateRateLine2] smallint NULL DEFAULT (0),
    [DateAndTimeLine2] bit NULL DEFAULT (0),
    [ScrollChangeSizeLine2] smallint NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[POP_CustomQuery] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Query] nvarchar(max) NOT NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[POP_CustomQueryID] (
    [ID] int NOT NULL PRIMARY KEY
)
GO

CREATE TABLE [dbo].[POP_LotDownLoad] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OrderNumber] nvarchar(50) NULL DEFAULT (''),
    [ItemHQId] int NULL DEFAULT (0),
    [LotNumber] nvarchar(50) NULL DEFAULT (''),
    [Quantity] float NULL DEFAULT (0),
    [ExpiryDate] datetime NULL,
    [LotHistoryID] int NULL DEFAULT (0),
    [FromStoreID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[POP_SerialDownLoad] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OrderNumber] nvarchar(50) NULL DEFAULT (''),
    [ItemHQId] int NULL DEFAULT (0),
    [SerialNumber1] nvarchar(50) NULL DEFAULT (''),
    [SerialNumber2] nvarchar(50) NULL DEFAULT (''),
    [SerialNumber3] nvarchar(50) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[PSAUTHTRANSACTION] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TRANSACTIONID] int NULL DEFAULT (0),
    [TERMINAL] nvarchar(20) NULL DEFAULT (''),
    [AMOUNT] money NULL DEFAULT (0),
    [OPERATIONTYPE] int NULL DEFAULT (0),
    [Authtransdate] datetime NULL,
    [CustomerID] int NULL DEFAULT (0),
    [profileid] int NULL DEFAULT (0),
    [CARDTYPE] nvarchar(50) NULL DEFAULT (''),
    [CARDREFERENCE] nvarchar(50) NULL DEFAULT (''),
    [AuthTransID] nvarchar(50) NULL DEFAULT (''),
    [ProcessorTransId] nvarchar(50) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[PSEFTCARDTYPE] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TENDERID] int NULL DEFAULT (0),
    [EFTFUNCTIONALITYPROFILEID] int NULL DEFAULT (0),
    [SupportCashBack] int NULL DEFAULT (0),
    [CashBackLimit] decimal(19,4) NULL DEFAULT (0),
    [SignatureLimit] decimal(32,16) NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[PSEFTDEVICEPROFILE] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PROFILEID] nvarchar(20) NULL DEFAULT (''),
    [PROCESSORTYPE] int NULL DEFAULT (0),
    [GATEWAYCONTROL] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[PSEFTFUNCTIONALITYPROFILE] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PROFILEID] nvarchar(20) NULL DEFAULT (''),
    [PROCESSORTYPE] int NULL DEFAULT (0),
    [ADDRESSVERIFICATION] int NULL DEFAULT (0),
    [ADDRESSVERIFICATIONLEVEL] int NULL DEFAULT (0),
    [ADDRESSVERIFICATIONVOIDUNKNOWN] int NULL DEFAULT (0),
    [CARDVERIFICATIONCHECK] int NULL DEFAULT (0),
    [CARDVERIFICATIONCHECKALLOWBLANK] int NULL DEFAULT (0),
    [DEFAULTTENDERTYPEID] nvarchar(10) NULL DEFAULT (''),
    [GIFTCARDPROCESSOR] int NULL DEFAULT (0),
    [GIFTCARDTENDERTYPEID] nvarchar(10) NULL DEFAULT (''),
    [CUSTOMERNOTPRESENT] int NULL DEFAULT (0),
    [ORDERPROMPTMODE] int NULL DEFAULT (0),
    [CONFIGURATIONXML] nvarchar(4000) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[PSEFTPROFILE] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PROFILEID] nvarchar(20) NULL DEFAULT (''),
    [PROCESSORTYPE] int NULL DEFAULT (0),
    [SERVERADDRESS] nvarchar(255) NULL DEFAULT (''),
    [SERVERPORTNUM] int NULL DEFAULT (0),
    [MERCHANTID] nvarchar(50) NULL DEFAULT (''),
    [APISERIALNUMBER] nvarchar(100) NULL DEFAULT (''),
    [APISERIALPASSWORD] nvarchar(50) NULL DEFAULT (''),
    [GLOBALMERCHANTID] nvarchar(50) NULL DEFAULT (''),
    [GLOBALAPISERIALNUMBER] nvarchar(100) NULL DEFAULT (''),
    [GLOBALAPISERIALPASSWORD] nvarchar(50) NULL DEFAULT (''),
    [DESTINATIONZIPCODE] nvarchar(10) NULL DEFAULT (''),
    [GLOBALTOKEN] int NULL DEFAULT (0),
    [USERID] nvarchar(20) NULL DEFAULT (''),
    [PASSWORD] nvarchar(50) NULL DEFAULT (''),
    [TRANSACTIONMODE] int NULL DEFAULT (0),
    [EMV] smallint NULL DEFAULT (0),
    [CurrencyCode] nvarchar(50) NULL DEFAULT (''),
    [POSTURL] nvarchar(255) NULL DEFAULT (''),
    [LINEDISPLAY] int NULL DEFAULT (0),
    [PROTOCOL] int NULL DEFAULT (0),
    [AUTHTOKEN] nvarchar(200) NULL DEFAULT (''),
    [ACCESSTOKEN] nvarchar(200) NULL DEFAULT (''),
    [ISACCESSTOKEN] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[PSTERMINALTABLE] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TERMINALID] nvarchar(10) NULL DEFAULT (''),
    [RegisterID] int NULL DEFAULT (0),
    [EFTTERMINALNUM] int NULL DEFAULT (0),
    [EFTPROFILERECID] int NULL DEFAULT (0),
    [EFTDEVICEPROFILERECID] int NULL DEFAULT (0),
    [EFTFUNCTIONALITYPROFILERECID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[PurchaseOrder] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [PONumber] nvarchar(20) NULL DEFAULT (''),
    [POTitle] nvarchar(50) NULL DEFAULT (''),
    [POType] int NULL DEFAULT (0),
    [Status] int NULL DEFAULT (0),
    [SupplierID] int NULL DEFAULT (0),
    [OtherStoreID] int NULL DEFAULT (0),
    [DateCreated] datetime NULL DEFAULT (getdate()),
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[PurchaseOrderEntry] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [PurchaseOrderID] int NULL DEFAULT (0),
    [ItemID] int NULL DEFAULT (0),
    [ItemDescription] nvarchar(30) NULL DEFAULT (''),
    [QuantityOrdered] float NULL DEFAULT (0),
    [QuantityReceivedToDate] float NULL DEFAULT (0),
    [Price] money NULL DEFAULT (0),
    [InventoryLocation] int NULL DEFAULT (0),
    [LastReceivedDate] datetime NULL
)
GO

CREATE TABLE [dbo].[QuantityDiscount] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Description] nvarchar(30) NULL DEFAULT (''),
    [DiscountOddItems] bit NULL DEFAULT (0),
    [Type] int NULL DEFAULT (0),
    [Quantity1] float NULL DEFAULT (0),
    [Price1] money NULL DEFAULT (0),
    [Price1A] money NULL DEFAULT (0),
    [Price1B] money NULL DEFAULT (0),
    [Price1C] money NULL DEFAULT (0),
    [Quantity2] float NULL DEFAULT (0),
    [Price2] money NULL DEFAULT (0),
    [Price2A] money NULL DEFAULT (0),
    [Price2B] money NULL DEFAULT (0),
    [Price2C] money NULL DEFAULT (0),
    [Quantity3] float NULL DEFAULT (0),
    [Price3] money NULL DEFAULT (0),
    [Price3A] money NULL DEFAULT (0),
    [Price3B] money NULL DEFAULT (0),
    [Price3C] money NULL DEFAULT (0),
    [Quantity4] float NULL DEFAULT (0),
    [Price4] money NULL DEFAULT (0),
    [Price4A] money NULL DEFAULT (0),
    [Price4B] money NULL DEFAULT (0),
    [Price4C] money NULL DEFAULT (0),
    [PercentOffPrice1] float NULL DEFAULT (0),
    [PercentOffPrice1A] float NULL DEFAULT (0),
    [PercentOffPrice1B] float NULL DEFAULT (0),
    [PercentOffPrice1C] float NULL DEFAULT (0),
    [PercentOffPrice2] float NULL DEFAULT (0),
    [PercentOffPrice2A] float NULL DEFAULT (0),
    [PercentOffPrice2B] float NULL DEFAULT (0),
    [PercentOffPrice2C] float NULL DEFAULT (0),
    [PercentOffPrice3] float NULL DEFAULT (0),
    [PercentOffPrice3A] float NULL DEFAULT (0),
    [PercentOffPrice3B] float NULL DEFAULT (0),
    [PercentOffPrice3C] float NULL DEFAULT (0),
    [PercentOffPrice4] float NULL DEFAULT (0),
    [PercentOffPrice4A] float NULL DEFAULT (0),
    [PercentOffPrice4B] float NULL DEFAULT (0),
    [PercentOffPrice4C] float NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[ReasonCode] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(25) NULL DEFAULT (''),
    [Description] nvarchar(50) NULL DEFAULT (''),
    [Type] int NULL DEFAULT (0),
    [StartDate] datetime NULL,
    [EndDate] datetime NULL
)
GO

CREATE TABLE [dbo].[Receipt] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [Title] nvarchar(38) NULL DEFAULT (''),
    [Description] nvarchar(50) NULL DEFAULT (''),
    [TemplateCancel] ntext NULL,
    [TemplateDrop] ntext NULL,
    [TemplateLayaway] ntext NULL,
    [TemplatePayment] ntext NULL,
    [TemplatePayout] ntext NULL,
    [TemplateQuote] ntext NULL,
    [TemplateReport] ntext NULL,
    [TemplateSale] ntext NULL,
    [TemplateWorkOrder] ntext NULL
)
GO

CREATE TABLE [dbo].[Register] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number] smallint NULL DEFAULT (0),
    [Description] nvarchar(30) NULL DEFAULT (''),
    [DefaultPriceLevel] int NULL DEFAULT (0),
    [DefaultServiceID] int NULL DEFAULT (0),
    [POSTaskpad] int NULL DEFAULT (0),
    [Receipt1ID] int NULL DEFAULT (0),
    [Receipt2ID] int NULL DEFAULT (0),
    [Printer1Type] int NULL DEFAULT (0),
    [Printer1Name] nvarchar(255) NULL DEFAULT (''),
    [Printer1Options] int NULL DEFAULT (0),
    [Printer1GiftOptions] int NULL DEFAULT (0),
    [Printer2Type] int NULL DEFAULT (0),
    [Printer2Name] nvarchar(255) NULL DEFAULT (''),
    [Printer2Options] int NULL DEFAULT (0),
    [Printer2GiftOptions] int NULL DEFAULT (0),
    [MSREnabled] bit NULL DEFAULT (0),
    [MSRName] nvarchar(255) NULL DEFAULT (''),
    [MICREnabled] bit NULL DEFAULT (0),
    [MICRName] nvarchar(255) NULL DEFAULT (''),
    [MICRTimeout] float NULL DEFAULT (0),
    [SignatureCaptureEnabled] bit NULL DEFAULT (0),
    [SignatureCaptureName] nvarchar(255) NULL DEFAULT (''),
    [SignatureCaptureFormName] nvarchar(255) NULL DEFAULT (''),
    [RealTimeSigCap] bit NULL DEFAULT (0),
    [CashDrawer1Name] nvarchar(255) NULL DEFAULT (''),
    [CashDrawer1Enabled] bit NULL DEFAULT (0),
    [CashDrawer1WaitForClose] bit NULL DEFAULT (0),
    [CashDrawer1OpenTimeout] int NULL DEFAULT (0),
    [CashDrawer2Name] nvarchar(255) NULL DEFAULT (''),
    [CashDrawer2Enabled] bit NULL DEFAULT (0),
    [CashDrawer2WaitForClose] bit NULL DEFAULT (0),
    [CashDrawer2OpenTimeout] int NULL DEFAULT (0),
    [PoleDisplayEnabled] bit NULL DEFAULT (0),
    [PoleDisplayName] nvarchar(255) NULL DEFAULT (''),
    [PoleDisplayMessageID] int NULL DEFAULT (0),
    [NetDisplayEnabled] bit NULL DEFAULT (0),
    [ChannelID] int NULL DEFAULT (0),
    [TouchScreenEnabled] bit NULL DEFAULT (0),
    [KeyboardID] int NULL DEFAULT (0),
    [ScannerEnabled] bit NULL DEFAULT (0),
    [ScannerName] nvarchar(255) NULL DEFAULT (''),
    [PINPadEnabled] bit NULL DEFAULT (0),
    [PINPadName] nvarchar(255) NULL DEFAULT (''),
    [TransactionHost] int NULL DEFAULT (0),
    [ScaleEnabled] bit NULL DEFAULT (0),
    [ScaleTimeout] float NULL DEFAULT (0),
    [ScaleName] nvarchar(255) NULL DEFAULT (''),
    [ZZBatchNumber] int NULL DEFAULT (0),
    [CurrentBatchNumber] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[RegisterExt] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [RegisterID] int NULL DEFAULT (0),
    [POSProfileID] int NULL DEFAULT (0),
    [ExtendedData] ntext NULL
)
GO

CREATE TABLE [dbo].[RHL_CustomerGroupEntry] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AccountNumber] nvarchar(20) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[RHL_LoyaltyBatch] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AccountNumber] nvarchar(20) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[RHL_LoyaltyReports] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AccountNumber] nvarchar(20) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[RHL_PointsHistory] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AccountNumber] nvarchar(20) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[RHL_PointsTotal] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AccountNumber] nvarchar(20) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[RR1032_AdvConfiguration] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Options] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[RR1032_OrderId] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO

CREATE TABLE [dbo].[RR1042_PurchaseLimit] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [LimitCode] nvarchar(50) NULL DEFAULT (''),
    [LimitDescription] nvarchar(50) NULL DEFAULT (''),
    [LimitType] smallint NULL DEFAULT (0),
    [LimitBaseType] smallint NULL DEFAULT (0),
    [LimitHolderType] smallint NULL DEFAULT (0),
    [LimitValue] money NULL DEFAULT (0),
    [LimitPeriod] smallint NULL DEFAULT (0),
    [LimitActive] smallint NULL DEFAULT (0),
    [LimitOverride] smallint NULL DEFAULT (0),
    [LimitOverrideBase] smallint NULL DEFAULT (0),
    [LimitOverrideValue] float NULL DEFAULT (0),
    [Deleted] bit NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[RR1042_PurchaseLimitEntry] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PLID] int NULL DEFAULT (0),
    [LimitBaseID] int NULL DEFAULT (0),
    [LimitPoints] money NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[RR1042_PurchaseLimitHolder] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PLID] int NULL DEFAULT (0),
    [LimitHolderID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[RR_AppData] (
    [ID] int NOT NULL PRIMARY KEY,
    [Text] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[RR_Application] (
    [AppID] int NOT NULL DEFAULT (0),
    [ID] int NOT NULL DEFAULT (0),
    [Text] nvarchar(50) NOT NULL DEFAULT (''),
    [Data] ntext NULL
)
GO

CREATE TABLE [dbo].[RR_LoginData] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [LoginID] int NOT NULL DEFAULT (0),
    [FormName] nvarchar(500) NOT NULL DEFAULT (''),
    [Type] tinyint NOT NULL DEFAULT (0),
    [Number] tinyint NOT NULL DEFAULT (0),
    [Text] nvarchar(50) NOT NULL DEFAULT (''),
    [Data] ntext NOT NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[RRLemon_Category] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CategoryID] nvarchar(17) NULL DEFAULT (''),
    [Header] nvarchar(50) NULL DEFAULT (''),
    [Category] nvarchar(50) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[RRLemon_SICCodes] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SICCode] nvarchar(17) NULL DEFAULT (''),
    [SICHeader] nvarchar(50) NULL DEFAULT (''),
    [SICDescription] nvarchar(255) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[RROPT_MaskOption] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MaskOptions] ntext NULL,
    [LastUpdated] datetime NULL DEFAULT (getdate())
)
GO

CREATE TABLE [dbo].[RRPOP_LoginData] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [LoginID] int NOT NULL DEFAULT (0),
    [FormName] nvarchar(500) NOT NULL DEFAULT (''),
    [Type] tinyint NOT NULL DEFAULT (0),
    [Number] tinyint NOT NULL DEFAULT (0),
    [Text] nvarchar(50) NOT NULL DEFAULT (''),
    [Data] ntext NOT NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[RRSerial] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemID] int NULL DEFAULT (0),
    [SerialNumber] nvarchar(50) NULL DEFAULT (''),
    [SerialNumber2] nvarchar(50) NULL DEFAULT (''),
    [SerialNumber3] nvarchar(50) NULL DEFAULT (''),
    [Status] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[RRUD_Configuration] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Options] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[SalesRep] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [HQID] int NULL DEFAULT (0),
    [StoreID] int NULL DEFAULT (0),
    [Number] nvarchar(10) NULL DEFAULT (''),
    [Name] nvarchar(30) NULL DEFAULT (''),
    [PercentOfSale] real NULL DEFAULT (0),
    [PercentOfProfit] real NULL DEFAULT (0),
    [FixedRate] money NULL DEFAULT (0),
    [EmailAddress] nvarchar(255) NULL DEFAULT (''),
    [Telephone] nvarchar(30) NULL DEFAULT (''),
    [Inactive] bit NULL DEFAULT (0),
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[Serial] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemID] int NULL DEFAULT (0),
    [SerialNumber] nvarchar(50) NOT NULL DEFAULT (''),
    [SerialNumber2] nvarchar(50) NOT NULL DEFAULT (''),
    [SerialNumber3] nvarchar(50) NOT NULL DEFAULT (''),
    [Status] int NOT NULL DEFAULT (0),
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[ShippingCarrier] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(255) NULL DEFAULT (''),
    [URL] nvarchar(255) NULL DEFAULT (''),
    [TrackingURL] nvarchar(255) NULL DEFAULT (''),
    [ShippingURL] nvarchar(255) NULL DEFAULT (''),
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[ShippingService] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CarrierID] int NULL DEFAULT (0),
    [Name] nvarchar(50) NULL DEFAULT (''),
    [ChargeByWeight] bit NULL DEFAULT (0),
    [Interpolate] bit NULL DEFAULT (0),
    [Value1] float NULL DEFAULT (0),
    [Charge1] money NULL DEFAULT (0),
    [Value2] float NULL DEFAULT (0),
    [Charge2] money NULL DEFAULT (0),
    [Value3] float NULL DEFAULT (0),
    [Charge3] money NULL DEFAULT (0),
    [Value4] float NULL DEFAULT (0),
    [Charge4] money NULL DEFAULT (0),
    [Value5] float NULL DEFAULT (0),
    [Charge5] money NULL DEFAULT (0),
    [Value6] float NULL DEFAULT (0),
    [Charge6] money NULL DEFAULT (0),
    [Value7] float NULL DEFAULT (0),
    [Charge7] money NULL DEFAULT (0),
    [Value8] float NULL DEFAULT (0),
    [Charge8] money NULL DEFAULT (0),
    [Value9] float NULL DEFAULT (0),
    [Charge9] money NULL DEFAULT (0),
    [Value10] float NULL DEFAULT (0),
    [Charge10] money NULL DEFAULT (0),
    [Value11] float NULL DEFAULT (0),
    [Charge11] money NULL DEFAULT (0),
    [Value12] float NULL DEFAULT (0),
    [Charge12] money NULL DEFAULT (0),
    [Value13] float NULL DEFAULT (0),
    [Charge13] money NULL DEFAULT (0),
    [Value14] float NULL DEFAULT (0),
    [Charge14] money NULL DEFAULT (0),
    [Value15] float NULL DEFAULT (0),
    [Charge15] money NULL DEFAULT (0),
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[ShipTo] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustomerID] int NOT NULL DEFAULT (0),
    [StoreID] int NULL DEFAULT (0),
    [Name] nvarchar(50) NULL DEFAULT (''),
    [Company] nvarchar(50) NULL DEFAULT (''),
    [Address] nvarchar(50) NULL DEFAULT (''),
    [Address2] nvarchar(50) NULL DEFAULT (''),
    [City] nvarchar(50) NULL DEFAULT (''),
    [State] nvarchar(20) NULL DEFAULT (''),
    [Zip] nvarchar(15) NULL DEFAULT (''),
    [Country] nvarchar(20) NULL DEFAULT (''),
    [PhoneNumber] nvarchar(30) NULL DEFAULT (''),
    [FaxNumber] nvarchar(30) NULL DEFAULT (''),
    [EmailAddress] nvarchar(255) NULL DEFAULT (''),
    [LastUpdated] datetime NULL
)
GO

CREATE TABLE [dbo].[SignatureCapture] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TenderEntryID] int NULL DEFAULT (0),
    [Signature] image NULL
)
GO

CREATE TABLE [dbo].[Store] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(50) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[Supplier] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [SupplierName] nvarchar(30) NOT NULL DEFAULT (''),
    [ContactName] nvarchar(30) NOT NULL DEFAULT (''),
    [Address1] nvarchar(30) NOT NULL DEFAULT (''),
    [Address2] nvarchar(30) NOT NULL DEFAULT (''),
    [City] nvarchar(30) NOT NULL DEFAULT (''),
    [State] nvarchar(20) NOT NULL DEFAULT (''),
    [Zip] nvarchar(15) NOT NULL DEFAULT (''),
    [Country] nvarchar(20) NOT NULL DEFAULT (''),
    [PhoneNumber] nvarchar(30) NOT NULL DEFAULT (''),
    [FaxNumber] nvarchar(30) NOT NULL DEFAULT (''),
    [AccountNumber] nvarchar(20) NOT NULL DEFAULT (''),
    [TaxNumber] nvarchar(20) NOT NULL DEFAULT (''),
    [CurrencyID] int NOT NULL DEFAULT (0),
    [Terms] nvarchar(50) NOT NULL DEFAULT (''),
    [EmailAddress] nvarchar(255) NOT NULL DEFAULT (''),
    [WebPageAddress] nvarchar(255) NOT NULL DEFAULT (''),
    [CustomText1] nvarchar(30) NULL DEFAULT (''),
    [CustomText2] nvarchar(30) NULL DEFAULT (''),
    [CustomText3] nvarchar(30) NULL DEFAULT (''),
    [CustomText4] nvarchar(30) NULL DEFAULT (''),
    [CustomText5] nvarchar(30) NULL DEFAULT (''),
    [CustomNumber1] float NULL DEFAULT (0),
    [CustomNumber2] float NULL DEFAULT (0),
    [CustomNumber3] float NULL DEFAULT (0),
    [CustomNumber4] float NULL DEFAULT (0),
    [CustomNumber5] float NULL DEFAULT (0),
    [CustomDate1] datetime NULL,
    [CustomDate2] datetime NULL,
    [CustomDate3] datetime NULL,
    [CustomDate4] datetime NULL,
    [CustomDate5] datetime NULL
)
GO

CREATE TABLE [dbo].[SupplierList] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemID] int NOT NULL DEFAULT (0),
    [SupplierID] int NOT NULL DEFAULT (0),
    [ReorderNumber] nvarchar(25) NOT NULL DEFAULT (''),
    [MinimumOrder] float NOT NULL DEFAULT (0),
    [MasterPackQuantity] int NOT NULL DEFAULT (0),
    [Cost] money NOT NULL DEFAULT (0),
    [TaxRate] float NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[Taskpad] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TaskpadName] nvarchar(50) NULL DEFAULT (''),
    [Layout] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[TaskpadButtons] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TaskpadID] int NULL DEFAULT (0),
    [Type] int NULL DEFAULT (0),
    [FontSize] int NULL DEFAULT (0),
    [FontName] nvarchar(50) NULL DEFAULT (''),
    [Color] nvarchar(50) NULL DEFAULT (''),
    [CaptionCustom] nvarchar(50) NULL DEFAULT (''),
    [Image] image NULL,
    [ButtonIndex] int NULL DEFAULT (0),
    [ImageAlignment] int NULL DEFAULT (0),
    [FontColor] nvarchar(50) NULL DEFAULT (''),
    [Command] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[TaskpadLayout] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(50) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[Tax] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NULL DEFAULT (''),
    [Description] nvarchar(25) NULL DEFAULT (''),
    [ItemMinimum] money NULL DEFAULT (0),
    [ItemMaximum] money NULL DEFAULT (0),
    [Percentage] real NULL DEFAULT (0),
    [FixedAmount] money NULL DEFAULT (0),
    [ApplyOverMinimum] bit NULL DEFAULT (0),
    [IncludePreviousTax] bit NULL DEFAULT (0),
    [UsePartialDollar] bit NULL DEFAULT (0),
    [Bracket00] money NULL DEFAULT (0),
    [Bracket01] money NULL DEFAULT (0),
    [Bracket02] money NULL DEFAULT (0),
    [Bracket03] money NULL DEFAULT (0),
    [Bracket04] money NULL DEFAULT (0),
    [Bracket05] money NULL DEFAULT (0),
    [Bracket06] money NULL DEFAULT (0),
    [Bracket07] money NULL DEFAULT (0),
    [Bracket08] money NULL DEFAULT (0),
    [Bracket09] money NULL DEFAULT (0),
    [Bracket10] money NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[TaxEntry] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [TransactionNumber] int NULL DEFAULT (0),
    [TransactionEntryID] int NULL DEFAULT (0),
    [TaxID] int NULL DEFAULT (0),
    [Tax] money NULL DEFAULT (0),
    [TaxableAmount] money NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[Tender] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [HQID] int NULL DEFAULT (0),
    [Code] nvarchar(17) NULL DEFAULT (''),
    [Description] nvarchar(25) NULL DEFAULT (''),
    [AdditionalDetailType] smallint NOT NULL DEFAULT (0),
    [PreventOverTendering] bit NULL DEFAULT (0),
    [VerificationType] int NULL DEFAULT (0),
    [VerifyViaEDC] bit NULL DEFAULT (0),
    [PrinterValidation] bit NULL DEFAULT (0),
    [ValidationLine1] nvarchar(20) NULL DEFAULT (''),
    [ValidationLine2] nvarchar(20) NULL DEFAULT (''),
    [ValidationLine3] nvarchar(20) NULL DEFAULT (''),
    [GLAccount] nvarchar(20) NULL DEFAULT (''),
    [ScanCode] smallint NULL DEFAULT (0),
    [RoundToValue] money NULL DEFAULT (0),
    [MaximumAmount] money NULL DEFAULT (0),
    [DoNotPopCashDrawer] bit NULL DEFAULT (0),
    [CurrencyID] int NULL DEFAULT (0),
    [DisplayOrder] int NULL DEFAULT (0),
    [ValidationMask] nvarchar(25) NULL DEFAULT (''),
    [SignatureRequired] bit NULL DEFAULT (0),
    [AllowMultipleEntries] bit NULL DEFAULT (0),
    [DebitSurcharge] money NULL DEFAULT (0),
    [SupportCashBack] bit NULL DEFAULT (0),
    [CashBackLimit] money NULL DEFAULT (0),
    [CashBackFee] money NULL DEFAULT (0),
    [Inactive] bit NOT NULL DEFAULT (0),
    [DBTimeStamp] varbinary(8) NULL
)
GO

CREATE TABLE [dbo].[TenderDenominations] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TenderID] int NULL DEFAULT (0),
    [Description] nvarchar(50) NULL DEFAULT (''),
    [Value] money NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[TenderEntry] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [BatchNumber] int NULL DEFAULT (0),
    [TransactionNumber] int NULL DEFAULT (0),
    [OrderHistoryID] int NULL DEFAULT (0),
    [DropPayoutID] int NULL DEFAULT (0),
    [PaymentID] int NULL DEFAULT (0),
    [TenderID] int NULL DEFAULT (0),
    [Description] nvarchar(25) NULL DEFAULT (''),
    [Amount] money NULL DEFAULT (0),
    [CreditCardNumber] nvarchar(25) NULL DEFAULT (''),
    [CreditCardExpiration] nvarchar(25) NULL DEFAULT (''),
    [CreditCardApprovalCode] nvarchar(20) NULL DEFAULT (''),
    [AccountHolder] nvarchar(50) NULL DEFAULT (''),
    [BankNumber] nvarchar(50) NULL DEFAULT (''),
    [SerialNumber] nvarchar(50) NULL DEFAULT (''),
    [State] nvarchar(50) NULL DEFAULT (''),
    [License] nvarchar(50) NULL DEFAULT (''),
    [BirthDate] datetime NULL,
    [TransitNumber] nvarchar(50) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[TenderTotals] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [BatchNumber] int NULL DEFAULT (0),
    [TenderID] int NOT NULL DEFAULT (0),
    [Open] money NOT NULL DEFAULT (0),
    [Close] money NOT NULL DEFAULT (0),
    [OpenForeign] money NOT NULL DEFAULT (0),
    [CloseForeign] money NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[TimeClock] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [CashierID] int NULL DEFAULT (0),
    [TimeIn] datetime NULL,
    [TimeOut] datetime NULL,
    [Inactive] bit NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[TouchScreenKeyboard] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(50) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[Transaction] (
    [TransactionNumber] int NULL DEFAULT (0),
    [StoreID] int NULL DEFAULT (0),
    [BatchNumber] int NULL DEFAULT (0),
    [CustomerID] int NULL DEFAULT (0),
    [CashierID] int NULL DEFAULT (0),
    [Time] datetime NULL DEFAULT (getdate()),
    [Total] money NULL DEFAULT (0),
    [SalesTax] money NULL DEFAULT (0),
    [Comment] nvarchar(255) NULL DEFAULT (''),
    [ReferenceNumber] nvarchar(50) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[TransactionEntry] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NULL DEFAULT (0),
    [TransactionNumber] int NULL DEFAULT (0),
    [TransactionTime] datetime NULL,
    [ItemID] int NULL DEFAULT (0),
    [ItemType] int NULL DEFAULT (0),
    [Quantity] float NULL DEFAULT (0),
    [Price] money NULL DEFAULT (0),
    [FullPrice] money NULL DEFAULT (0),
    [Cost] money NULL DEFAULT (0),
    [SalesTax] money NULL DEFAULT (0),
    [Commission] money NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[Worksheet] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Style] int NULL DEFAULT (0),
    [Status] int NULL DEFAULT (0),
    [Title] nvarchar(100) NULL DEFAULT (''),
    [Notes] nvarchar(255) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[Worksheet_ItemUpdate] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WorksheetID] int NULL DEFAULT (0),
    [ItemID] int NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[WorksheetHistory] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WorksheetID] int NULL DEFAULT (0),
    [Comment] nvarchar(255) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[WorksheetStore] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WorksheetID] int NULL DEFAULT (0),
    [StoreID] int NULL DEFAULT (0)
)
GO
