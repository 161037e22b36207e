/*
 * Hands out one command object per table area from a single broker. Each is created on first
 * request and the same instance is returned afterwards. Each private field caches one command, and
 * each read-only property fills its field when it is still null, so nothing is built until a
 * caller asks for it. The session passed to the internal constructor is kept only to be forwarded
 * to the settings command; every other command is built with no arguments. Payment processing is
 * the one property that builds a new object on every read instead of reusing its field.
 */
using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    public class ObjectBroker
    {
        /// <summary>
        /// Most of these fields hold the broker's single instance for one property below. Each is
        /// null until that property is first read and is then kept for the broker's lifetime.
        /// </summary>
        private CommandSettings _commandSettings;
        private CommandItem _commandItem;
        private CommandDepartment _commandDepartment;
        private CommandCustomPOSButton _commandCustomPOSButton;
        private CommandUserRoles _commandUserRoles;
        private CommandGLAccount _commandGLAccount;
        private CommandLayout _commandLayout;
        private CommandPanel _commandPanel;
        private CommandTare _commandTare;
        private CommandCustomer _commandCustomer;
        private CommandCategory _commandCategory;
        private CommandMatrixItem _commandMatrixItem;
        private CommandLotMatrixItem _commandLotMatrixItem;
        private CommandMatrixDimension _commandMatrixDimension;
        private CommandConfiguration _commandConfiguration;
        private CommandItemMessage _commandItemMessage;
        private CommandUserFields _commandUserFields;
        private CommandMaskProfile _commandMaskProfile;
        private CommandSalesTax _commandSalesTax;
        private CommandWorksheet250 _commandWorksheet250;
        private CommandMaskOption _commandMaskOption;
        private CommandShippingCarrier _commandShippingCarrier;
        private CommandSalesRep _commandSalesRep;
        private CommandTenderTypes _commandTenderTypes;
        private CommandPOSTaskPad _commandPOSTaskPad;
        private commandAssignGLAccount _commandAssignGLAccount;
        private CommandPOSProfile _commandPOSProfile;
        private CommandPoleDisplay _commandPoleDisplay;
        private CommandQuantityDiscount _commandQuantityDiscount;
        private CommandTimeClock _commandTimeClock;
        private CommandReasonCode _commandReasonCode;
        private CommandNetDisplayChannel _commandNetDisplayChannel;
        private CommandOfflineInv _commandOfflineInv;
        private CommandPhysicalInventory _commandPhysicalInventory;
        private CommandPhysicalInventryEntry _commandPhysicalInventoryEntry;
        private CommandPhysicalInv _commandPhysicalInv;
        private CommandItems _commandItems;
        private CommandAccountType _commandAccountType;
        private CommandItemCustomProperty _commandItemCustomProperty;
        private CommandRegisters _commandRegisters;
        private CommandChecks _commandChecks;
        private CommandShippingAddress _commandShippingAddress;
        private CommandItemProfile _commandItemProfile;
        private CommandReceiptFormats _commandReceiptFormats;
        private CommandPurchaseLimit _commandPurchaseLimit;
        private commandGmroi _commandGmroi;
        private CommandCreateDatabase _commandCreateDatabase;
        /// <summary>
        /// Overwritten on every read of CommandPaymentProcessing, so it holds only the most
        /// recently returned object.
        /// </summary>
        private CommandPaymentProcessing _commandPaymentProcessing;
        /// <summary>
        /// Assigned only by the session constructor and read only when CommandSettings is first
        /// built. After the parameterless constructor it stays null, and CommandSettings receives
        /// that null.
        /// </summary>
        private SessionRMS _session;
        /// <summary>
        /// Internal, so only code in this assembly can create a broker; this one leaves the session
        /// null.
        /// </summary>
        internal ObjectBroker() { }
        /// <summary>
        /// Only stores the session; no command is created here, and no other member of the broker
        /// assigns _session.
        /// </summary>
        internal ObjectBroker(SessionRMS session) { this._session = session; }
        /// <summary>
        /// The null test is the whole caching rule. The first read builds the object and later
        /// reads return the same reference, so any state the command keeps is shared by every
        /// caller of this broker.
        /// </summary>
        public CommandRegisters CommandRegisters
        {
            get
            {
                if (_commandRegisters != null)
                    return _commandRegisters;
                else
                {
                    _commandRegisters = new CommandRegisters();
                    return _commandRegisters;
                }
            }
        }

        /// <summary>
        /// There is no lock around the check and the assignment, so two threads making the first
        /// read at once can each build and receive a separate instance.
        /// </summary>
        public CommandChecks CommandChecks
        {
            get
            {
                if (_commandChecks != null)
                    return _commandChecks;
                else
                {
                    _commandChecks = new CommandChecks();
                    return _commandChecks;
                }
            }
        }

        /// <summary>
        /// With no setter, callers cannot supply their own shipping-address command, and the cached
        /// one cannot be dropped short of using a new broker.
        /// </summary>
        public CommandShippingAddress CommandShippingAddress
        {
            get
            {
                if (_commandShippingAddress != null)
                    return _commandShippingAddress;
                else
                {
                    _commandShippingAddress = new CommandShippingAddress();
                    return _commandShippingAddress;
                }
            }
        }

        /// <summary>
        /// Built with its parameterless constructor, so unlike the settings command it is given
        /// nothing from the broker's session.
        /// </summary>
        public CommandItemProfile CommandItemProfile
        {
            get
            {
                if (_commandItemProfile != null)
                    return _commandItemProfile;
                else
                {
                    _commandItemProfile = new CommandItemProfile();
                    return _commandItemProfile;
                }
            }
        }

        /// <summary>
        /// Nothing is allocated for receipt formats until this property is read; a broker that
        /// never reads it never creates one.
        /// </summary>
        public CommandReceiptFormats CommandReceiptFormats
        {
            get
            {
                if (_commandReceiptFormats != null)
                    return _commandReceiptFormats;
                else
                {
                    _commandReceiptFormats = new CommandReceiptFormats();
                    return _commandReceiptFormats;
                }
            }
        }

        /// <summary>
        /// Two reads compare equal by reference, because the second finds the field set and skips
        /// construction.
        /// </summary>
        public CommandPurchaseLimit CommandPurchaseLimit
        {
            get
            {
                if (_commandPurchaseLimit != null)
                    return _commandPurchaseLimit;
                else
                {
                    _commandPurchaseLimit = new CommandPurchaseLimit();
                    return _commandPurchaseLimit;
                }
            }
        }

        /// <summary>
        /// The property is spelled CommandGMROI while its type and field use commandGmroi; callers
        /// use the property spelling.
        /// </summary>
        public commandGmroi CommandGMROI
        {
            get
            {
                if (_commandGmroi != null)
                    return _commandGmroi;
                else
                {
                    _commandGmroi = new commandGmroi();
                    return _commandGmroi;
                }
            }
        }

        /// <summary>
        /// The only command given the session. It receives whatever _session held at the first read
        /// and keeps that instance, so a broker from the parameterless constructor yields a
        /// settings command built with null.
        /// </summary>
        public CommandSettings CommandSettings
        {
            get
            {
                if (_commandSettings != null)
                    return _commandSettings;
                else
                {
                    _commandSettings = new CommandSettings(this._session);
                    return _commandSettings;
                }
            }
        }
        
        /// <summary>
        /// If the item command's constructor throws, the field stays null and the next read tries
        /// again from scratch.
        /// </summary>
        public CommandItem CommandItem
        {
            get
            {
                if (_commandItem != null)
                    return _commandItem;
                else
                {
                    _commandItem = new CommandItem();
                    return _commandItem;
                }
            }
        }
        
        /// <summary>
        /// Cached per broker, not shared: a second ObjectBroker builds its own customer command on
        /// its first read.
        /// </summary>
        public CommandCustomer CommandCustomer
        {
            get
            {
                if (_commandCustomer != null)
                    return _commandCustomer;
                else
                {
                    _commandCustomer = new CommandCustomer();
                    return _commandCustomer;
                }
            }
        }
        
        /// <summary>
        /// The assignment in the else branch is what makes later reads reuse the object. Without it
        /// each read would build a new one, as CommandPaymentProcessing does.
        /// </summary>
        public CommandDepartment CommandDepartment
        {
            get
            {
                if (_commandDepartment != null)
                    return _commandDepartment;
                else
                {
                    _commandDepartment = new CommandDepartment();
                    return _commandDepartment;
                }
            }
        }
        
        /// <summary>
        /// Exposed as CommandCustomPosButton while the type and field use CommandCustomPOSButton.
        /// </summary>
        public CommandCustomPOSButton CommandCustomPosButton
        {
            get
            {
                if (_commandCustomPOSButton != null)
                    return _commandCustomPOSButton;
                else
                {
                    _commandCustomPOSButton = new CommandCustomPOSButton();
                    return _commandCustomPOSButton;
                }
            }
        }
        
        /// <summary>
        /// Returned by reference, so changes one caller makes to the user-roles command are seen by
        /// every later reader of this broker.
        /// </summary>
        public CommandUserRoles CommandUserRoles
        {
            get
            {
                if (_commandUserRoles != null)
                    return _commandUserRoles;
                else
                {
                    _commandUserRoles = new CommandUserRoles();
                    return _commandUserRoles;
                }
            }
        }
        
        /// <summary>
        /// The GL-account command here and commandAssignGLAccount below use separate fields, so
        /// reading one never creates the other.
        /// </summary>
        public CommandGLAccount CommandGLAccount
        {
            get
            {
                if (_commandGLAccount != null)
                    return _commandGLAccount;
                else
                {
                    _commandGLAccount = new CommandGLAccount();
                    return _commandGLAccount;
                }
            }
        }

        /// <summary>
        /// Layout and panel commands are cached independently; reading either leaves the other null
        /// until it is asked for.
        /// </summary>
        public CommandLayout CommandLayout
        {
            get
            {
                if (_commandLayout != null)
                    return _commandLayout;
                else
                {
                    _commandLayout = new CommandLayout();
                    return _commandLayout;
                }
            }
        }

        public CommandPanel CommandPanel
        {
            get
            {
                if (_commandPanel != null)
                    return _commandPanel;
                else
                {
                    _commandPanel = new CommandPanel();
                    return _commandPanel;
                }
            }
        }

        /// <summary>
        /// The broker has no disposal step, so the tare command, once built, is held for as long as
        /// the broker is reachable.
        /// </summary>
        public CommandTare CommandTare
        {
            get
            {
                if (_commandTare != null)
                    return _commandTare;
                else
                {
                    _commandTare = new CommandTare();
                    return _commandTare;
                }
            }
        }

        /// <summary>
        /// The field itself records whether the category command exists; no separate flag is kept,
        /// so a null field always means the next read builds one.
        /// </summary>
        public CommandCategory CommandCategory
        {
            get
            {
                if (_commandCategory != null)
                    return _commandCategory;
                else
                {
                    _commandCategory = new CommandCategory();
                    return _commandCategory;
                }
            }
        }

        /// <summary>
        /// The matrix-item, lot-matrix-item and matrix-dimension commands are three independent
        /// instances; none is built as a side effect of another.
        /// </summary>
        public CommandMatrixItem CommandMatrixItem
        {
            get
            {
                if (_commandMatrixItem != null)
                    return _commandMatrixItem;
                else
                {
                    _commandMatrixItem = new CommandMatrixItem();
                    return _commandMatrixItem;
                }
            }
        }

        public CommandLotMatrixItem CommandLotMatrixItem
        {
            get
            {
                if (_commandLotMatrixItem != null)
                    return _commandLotMatrixItem;
                else
                {
                    _commandLotMatrixItem = new CommandLotMatrixItem();
                    return _commandLotMatrixItem;
                }
            }
        }

        /// <summary>
        /// Built on the first read, like every other command here apart from payment processing.
        /// </summary>
        public CommandItemMessage CommandItemMessage
        {
            get
            {
                if (_commandItemMessage != null)
                    return _commandItemMessage;
                else
                {
                    _commandItemMessage = new CommandItemMessage();
                    return _commandItemMessage;
                }
            }
        }

        /// <summary>
        /// User-field and item-custom-property commands are separate objects with separate cached
        /// fields.
        /// </summary>
        public CommandUserFields CommandUserFields
        {
            get
            {
                if (_commandUserFields != null)
                    return _commandUserFields;
                else
                {
                    _commandUserFields = new CommandUserFields();
                    return _commandUserFields;
                }
            }
        }

        /// <summary>
        /// The mask-profile command and the mask-option command further down are cached separately
        /// and created only when each is read.
        /// </summary>
        public CommandMaskProfile CommandMaskProfile
        {
            get
            {
                if (_commandMaskProfile != null)
                    return _commandMaskProfile;
                else
                {
                    _commandMaskProfile = new CommandMaskProfile();
                    return _commandMaskProfile;
                }
            }
        }

        /// <summary>
        /// Created once per broker on first access and reused by every later read.
        /// </summary>
        public CommandSalesTax CommandSalesTax
        {
            get
            {
                if (_commandSalesTax != null)
                    return _commandSalesTax;
                else
                {
                    _commandSalesTax = new CommandSalesTax();
                    return _commandSalesTax;
                }
            }
        }

        /// <summary>
        /// Exposed as CommandWorkSheet250 while the field and type use Worksheet250.
        /// </summary>
        public CommandWorksheet250 CommandWorkSheet250
        {
            get
            {
                if (_commandWorksheet250 != null)
                    return _commandWorksheet250;
                else
                {
                    _commandWorksheet250 = new CommandWorksheet250();
                    return _commandWorksheet250;
                }
            }
        }

        public CommandMaskOption CommandMaskOption
        {
            get
            {
                if (_commandMaskOption != null)
                    return _commandMaskOption;
                else
                {
                    _commandMaskOption = new CommandMaskOption();
                    return _commandMaskOption;
                }
            }
        }

        /// <summary>
        /// Returns the same shipping-carrier instance on every read after the first.
        /// </summary>
        public CommandShippingCarrier CommandShippingCarrier
        {
            get
            {
                if (_commandShippingCarrier != null)
                    return _commandShippingCarrier;
                else
                {
                    _commandShippingCarrier = new CommandShippingCarrier();
                    return _commandShippingCarrier;
                }
            }
        }

        /// <summary>
        /// Property and type share the name commandAssignGLAccount. In the new expression, C# reads
        /// the name as the type, as it allows for a member named after its own type.
        /// </summary>
        public commandAssignGLAccount commandAssignGLAccount
        {
            get
            {
                if (_commandAssignGLAccount != null)
                    return _commandAssignGLAccount;
                else
                {
                    _commandAssignGLAccount = new commandAssignGLAccount();
                    return _commandAssignGLAccount;
                }
            }
        }
        
        /// <summary>
        /// Built lazily with no arguments.
        /// </summary>
        public CommandTenderTypes CommandTenderTypes
        {
            get
            {
                if (_commandTenderTypes != null)
                    return _commandTenderTypes;
                else
                {
                    _commandTenderTypes = new CommandTenderTypes();
                    return _commandTenderTypes;
                }
            }
        }

        /// <summary>
        /// The task-pad command is kept after its first read, so it lasts as long as the broker.
        /// </summary>
        public CommandPOSTaskPad CommandPOSTaskPad
        {
            get
            {
                if (_commandPOSTaskPad != null)
                    return _commandPOSTaskPad;
                else
                {
                    _commandPOSTaskPad = new CommandPOSTaskPad();
                    return _commandPOSTaskPad;
                }
            }
        }

        /// <summary>
        /// Its field is declared with the others at the top and stays null until this getter runs.
        /// </summary>
        public CommandSalesRep CommandSalesRep
        {
            get
            {
                if (_commandSalesRep != null)
                    return _commandSalesRep;
                else
                {
                    _commandSalesRep = new CommandSalesRep();
                    return _commandSalesRep;
                }
            }
        }
        
        /// <summary>
        /// The DB qualifier on the constructor call is the only difference from the neighbouring
        /// getters; caching works the same way.
        /// </summary>
        public CommandPOSProfile CommandPOSProfile
        {
            get
            {
                if (_commandPOSProfile != null)
                    return _commandPOSProfile;
                else
                {
                    _commandPOSProfile = new DB.CommandPOSProfile();
                    return _commandPOSProfile;
                }
            }
        }

        /// <summary>
        /// Also constructed through the DB qualifier and then cached.
        /// </summary>
        public CommandOfflineInv CommandOfflineInv
        {
            get
            {
                if (_commandOfflineInv != null)
                    return _commandOfflineInv;
                else
                {
                    _commandOfflineInv = new DB.CommandOfflineInv();
                    return _commandOfflineInv;
                }
            }
        }

      
        /// <summary>
        /// Built on first read and reused afterwards.
        /// </summary>
        public CommandNetDisplayChannel CommandNetDisplayChannel
        {
            get
            {
                if (_commandNetDisplayChannel != null)
                    return _commandNetDisplayChannel;
                else
                {
                    _commandNetDisplayChannel = new CommandNetDisplayChannel();
                    return _commandNetDisplayChannel;
                }
            }
        }

        /// <summary>
        /// Every read returns the instance created by the first read.
        /// </summary>
        public CommandReasonCode CommandReasonCode
        {
            get
            {
                if (_commandReasonCode != null)
                    return _commandReasonCode;
                else
                {
                    _commandReasonCode = new CommandReasonCode();
                    return _commandReasonCode;
                }
            }
        }


        /// <summary>
        /// Kept in its field after creation, like the others.
        /// </summary>
        public CommandPoleDisplay CommandPoleDisplay
        {
            get
            {
                if (_commandPoleDisplay != null)
                    return _commandPoleDisplay;
                else
                {
                    _commandPoleDisplay = new CommandPoleDisplay();
                    return _commandPoleDisplay;
                }
            }
        }
        /// <summary>
        /// Created without the session and reused on later reads.
        /// </summary>
        public CommandQuantityDiscount CommandQuantityDiscount
          {
            get
            {
                if (_commandQuantityDiscount != null)
                    return _commandQuantityDiscount;
                else
                {
                    _commandQuantityDiscount = new CommandQuantityDiscount();
                    return _commandQuantityDiscount;
                }
            }
        }

        /// <summary>
        /// Cached on first access.
        /// </summary>
        public CommandTimeClock CommandTimeClock
        {
            get
            {
                if (_commandTimeClock != null)
                    return _commandTimeClock;
                else
                {
                    _commandTimeClock = new CommandTimeClock();
                    return _commandTimeClock;
                }
            }
        }

        /// <summary>
        /// CommandPhysicalInventory, CommandPhysicalInventoryEntry and CommandPhysicalInv are three
        /// separate types with three separate fields; reading one does not build the others.
        /// </summary>
        public CommandPhysicalInventory CommandPhysicalInventory
        {
            get
            {
                if (_commandPhysicalInventory != null)
                    return _commandPhysicalInventory;
                else
                {
                    _commandPhysicalInventory = new CommandPhysicalInventory();
                    return _commandPhysicalInventory;
                }
            }
        }
        /// <summary>
        /// Exposed as CommandPhysicalInventoryEntry while the type is spelled
        /// CommandPhysicalInventryEntry.
        /// </summary>
        public CommandPhysicalInventryEntry CommandPhysicalInventoryEntry
        {
            get
            {
                if (_commandPhysicalInventoryEntry != null)
                    return _commandPhysicalInventoryEntry;
                else
                {
                    _commandPhysicalInventoryEntry = new CommandPhysicalInventryEntry();
                    return _commandPhysicalInventoryEntry;
                }
            }
        }
        public CommandPhysicalInv CommandPhysicalInv
        {
            get
            {
                if (_commandPhysicalInv != null)
                    return _commandPhysicalInv;
                else
                {
                    _commandPhysicalInv = new CommandPhysicalInv();
                    return _commandPhysicalInv;
                }
            }
        }

        /// <summary>
        /// CommandItems is a different type and field from CommandItem, so the two are cached
        /// separately and never share an instance.
        /// </summary>
        public CommandItems CommandItems
        {
            get
            {
                if (_commandItems != null)
                    return _commandItems;
                else
                {
                    _commandItems = new CommandItems();
                    return _commandItems;
                }
            }
        }
        /// <summary>
        /// Built with no arguments and then reused.
        /// </summary>
        public CommandAccountType CommandAccountType
        {
            get
            {
                if (_commandAccountType != null)
                    return _commandAccountType;
                else
                {
                    _commandAccountType = new CommandAccountType();
                    return _commandAccountType;
                }
            }
        }
        /// <summary>
        /// Kept apart from the matrix-item commands; the first read creates it.
        /// </summary>
        public CommandMatrixDimension CommandMatrixDimension
        {
            get
            {
                if (_commandMatrixDimension != null)
                    return _commandMatrixDimension;
                else
                {
                    _commandMatrixDimension = new CommandMatrixDimension();
                    return _commandMatrixDimension;
                }
            }
        }

        /// <summary>
        /// Merely holding a broker does not construct the database-creation command; only reading
        /// this property does, and only once.
        /// </summary>
        public CommandCreateDatabase CommandCreateDatabase
        {
            get
            {
                if (_commandCreateDatabase != null)
                    return _commandCreateDatabase;
                else
                {
                    _commandCreateDatabase = new CommandCreateDatabase();
                    return _commandCreateDatabase;
                }
            }
        }
        /// <summary>
        /// No null check here: each read builds a new CommandPaymentProcessing and overwrites the
        /// field. Two reads therefore return different objects, and anything set on one is not seen
        /// through the other.
        /// </summary>
        public CommandPaymentProcessing CommandPaymentProcessing
        {
            get
            {
                _commandPaymentProcessing = new CommandPaymentProcessing();
                return _commandPaymentProcessing;
            }
        }

        /// <summary>
        /// Cached after its first read.
        /// </summary>
        public CommandItemCustomProperty CommandItemCustomProperty
        {
            get
            {
                if (_commandItemCustomProperty != null)
                    return _commandItemCustomProperty;
                else
                {
                    _commandItemCustomProperty = new CommandItemCustomProperty();
                    return _commandItemCustomProperty;
                }
            }
        }

        /// <summary>
        /// Separate from CommandSettings and built without the session; only the settings command
        /// receives it.
        /// </summary>
        public CommandConfiguration CommandConfiguration
        {
            get
            {
                if (_commandConfiguration != null)
                    return _commandConfiguration;
                else
                {
                    _commandConfiguration = new CommandConfiguration();
                    return _commandConfiguration;
                }
            }
        }
    }
}
