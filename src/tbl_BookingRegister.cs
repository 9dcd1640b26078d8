/*
 * Describes one row of the "BookingRegister" table as a plain data holder with no behaviour of its
 * own. It pairs a table-name constant and a set of ct_ constants, which give the .NET type name of
 * each column, with a settable string property per column backed by a private string field.
 * Callers fill or read an instance through the cl_ properties and look up the ct_ constant with
 * the same suffix when they need the column's real type. Every value is held as text regardless of
 * its declared column type, so any conversion happens outside this class.
 */
namespace SeldaRix
{
    /// <summary>
    /// Each ct_ constant has exactly one cl_ property with the same suffix, for example
    /// ct_ShipmentWeight and cl_ShipmentWeight, and that suffix is the only link between a column's
    /// type and its value. The class declares no constructor, so the compiler's default one applies
    /// and every backing field starts as null until a caller assigns it.
    /// </summary>
    public class tbl_BookingRegister
    {
        #region Table_Columns_Definition

        #region Table_Name_Declaration

        /// <summary>
        /// This is a const, so C# copies its value into every assembly that references it at
        /// compile time. A change here only reaches other assemblies once they are rebuilt.
        /// </summary>
        public const string TableName = "BookingRegister";

        #endregion Table_Name_Declaration

        #region Data_Type_Declaration

        /// <summary>
        /// Each ct_ value is the full name of a CLR type in the form that Type.GetType accepts,
        /// such as "System.String". Like TableName, these are consts whose values are compiled into
        /// callers. Only System.String, System.Int32, System.Decimal and System.DateTime appear in
        /// this block.
        /// </summary>
        public const string ct_BookingRefNo = "System.String";
        public const string ct_BookingPrefix = "System.String";
        /// <summary>
        /// The date is typed System.DateTime, but the booking time has its own System.String
        /// column. A date and its time of day are therefore stored apart, and a full timestamp has
        /// to be put together from the two.
        /// </summary>
        public const string ct_BookingDate = "System.DateTime";
        public const string ct_BookingTime = "System.String";
        public const string ct_Origin = "System.String";
        public const string ct_Destination = "System.String";
        public const string ct_ProductType = "System.String";
        public const string ct_ServiceType = "System.String";
        public const string ct_VehicleType = "System.String";
        public const string ct_RefNo = "System.String";
        /// <summary>
        /// Counts are typed System.Int32, while cl_NoofPieces holds text. A value such as "3"
        /// converts cleanly, but "3.0" or an empty string will not parse as an Int32.
        /// </summary>
        public const string ct_NoofPieces = "System.Int32";
        public const string ct_NoofShipments = "System.Int32";
        /// <summary>
        /// Money and weight columns are typed System.Decimal. Text such as "12.50" parses to 12.50m
        /// with the invariant culture, while a culture that uses a comma as its decimal separator
        /// reads the same text differently. The culture used for conversion therefore matters.
        /// </summary>
        public const string ct_ShipmentWeight = "System.Decimal";
        public const string ct_CashOnPickup = "System.Decimal";
        public const string ct_ShipmentCash = "System.Decimal";
        public const string ct_ShipmentValue = "System.Decimal";
        /// <summary>
        /// The currency is a separate string column beside ct_ShipmentValue, so the amount and its
        /// currency are two values that belong together.
        /// </summary>
        public const string ct_ShipmentValueCurrency = "System.String";
        /// <summary>
        /// The pickup date is a System.DateTime, while both pickup times that follow are
        /// System.String, the same split as the booking date and time.
        /// </summary>
        public const string ct_PickupReadyDate = "System.DateTime";
        public const string ct_PickupReadyTime = "System.String";
        public const string ct_PickupBeforeTime = "System.String";
        public const string ct_PickupInstruction = "System.String";
        public const string ct_CustCode = "System.String";
        public const string ct_CustName = "System.String";
        public const string ct_BookingContactPerson = "System.String";
        public const string ct_BookingPhone1 = "System.String";
        public const string ct_BookingPhone2 = "System.String";
        public const string ct_BookingMobile = "System.String";
        public const string ct_BookingEmail = "System.String";
        public const string ct_BookingAddress1 = "System.String";
        /// <summary>
        /// ct_PType sits between ct_BookingAddress1 and ct_BookingAddress2 here, yet _pType and
        /// cl_PType come last in their regions. The three regions do not list members in the same
        /// order, so members can only be matched by suffix and never by position.
        /// </summary>
        public const string ct_PType = "System.String";
        public const string ct_BookingAddress2 = "System.String";
        public const string ct_BookingCity = "System.String";
        public const string ct_BookingCountry = "System.String";
        public const string ct_SendersName = "System.String";
        public const string ct_SendersContactPerson = "System.String";
        public const string ct_SendersPhone1 = "System.String";
        public const string ct_SendersPhone2 = "System.String";
        public const string ct_SendersMobile = "System.String";
        public const string ct_SendersEmail = "System.String";
        public const string ct_SendersAddress1 = "System.String";
        public const string ct_SendersAddress2 = "System.String";
        public const string ct_SendersPinCode = "System.String";
        public const string ct_SendersCity = "System.String";
        public const string ct_SendersCountry = "System.String";
        public const string ct_SendersMakaniNo = "System.String";
        public const string ct_ReceiversName = "System.String";
        public const string ct_ReceiversContactPerson = "System.String";
        public const string ct_ReceiversPhone1 = "System.String";
        public const string ct_ReceiversPhone2 = "System.String";
        public const string ct_ReceiversMobile = "System.String";
        public const string ct_ReceiversEmail = "System.String";
        public const string ct_ReceiversAddress1 = "System.String";
        public const string ct_ReceiversAddress2 = "System.String";
        public const string ct_ReceiversPinCode = "System.String";
        public const string ct_ReceiversCity = "System.String";
        public const string ct_ReceiversCountry = "System.String";
        public const string ct_ReceiversMakaniNo = "System.String";
        public const string ct_PickupLandMark = "System.String";
        public const string ct_PickupBranch = "System.String";
        /// <summary>
        /// ct_ThirdPartyPickup is an Int32 column, while ct_ThirdPartyCode beside it is a String
        /// column. The two have different types even though they are declared side by side.
        /// </summary>
        public const string ct_ThirdPartyPickup = "System.Int32";
        public const string ct_ThirdPartyCode = "System.String";
        public const string ct_InsShipment = "System.Int32";
        public const string ct_InsProvider = "System.String";
        public const string ct_InsAmount = "System.Decimal";
        /// <summary>
        /// The constant and cl_Prioirty use this spelling, while the backing field is _priority. A
        /// search for one spelling will not find the others.
        /// </summary>
        public const string ct_Prioirty = "System.Int32";
        public const string ct_PickupDone = "System.Int32";
        public const string ct_PickupAllocated = "System.Int32";
        public const string ct_Route = "System.String";
        public const string ct_Courier = "System.String";
        public const string ct_PSNo = "System.String";
        /// <summary>
        /// The SMS and email columns are all typed System.Int32, while their properties hold
        /// strings. A caller has to supply text that parses as an integer for each of them.
        /// </summary>
        public const string ct_SMSBooker = "System.Int32";
        public const string ct_SMSShipper = "System.Int32";
        public const string ct_SMSConsignee = "System.Int32";
        public const string ct_SMSCourier = "System.Int32";
        public const string ct_EmailBooker = "System.Int32";
        /// <summary>
        /// ct_Confirmed is declared between ct_EmailBooker and ct_EmailShipper, while _confirmed
        /// and cl_Confirmed come right after the piece count. This is another case where the order
        /// here does not match the other regions.
        /// </summary>
        public const string ct_Confirmed = "System.Int32";
        public const string ct_EmailShipper = "System.Int32";
        public const string ct_EmailConsignee = "System.Int32";
        /// <summary>
        /// The creation time is a single System.DateTime column, unlike the booking and pickup
        /// times, which are kept as separate strings.
        /// </summary>
        public const string ct_CreatedTime = "System.DateTime";
        public const string ct_CreatedBy = "System.String";
        /// <summary>
        /// ct_Cancelled is typed System.String, unlike the Int32 SMS and email columns. No integer
        /// conversion applies to it.
        /// </summary>
        public const string ct_Cancelled = "System.String";
        public const string ct_CancelledBy = "System.String";
        public const string ct_CancelType = "System.String";
        public const string ct_CancelReason = "System.String";
        public const string ct_PRemarks = "System.String";
        #endregion Data_Type_Declaration

        #region Private_Data_Declaration

        /// <summary>
        /// Every backing field is a string, whatever its column's ct_ type is. Each field stays
        /// null until its property is set, and it is never checked or converted in this class.
        /// </summary>
        private string _bookingRefNo;
        private string _bookingPrefix;
        /// <summary>
        /// This field holds the text form of a System.DateTime column, so the format of the text
        /// decides whether DateTime parsing later succeeds.
        /// </summary>
        private string _bookingDate;
        private string _bookingTime;
        private string _origin;
        private string _destination;
        private string _productType;
        private string _serviceType;
        private string _vehicleType;
        private string _refNo;
        private string _noofPieces;
        /// <summary>
        /// This field sits right after _noofPieces, while its ct_ constant sits among the email
        /// constants. Only the shared name suffix links the two.
        /// </summary>
        private string _confirmed;
        private string _noofShipments;
        private string _shipmentWeight;
        private string _cashOnPickup;
        private string _shipmentCash;
        private string _shipmentValue;
        private string _shipmentValueCurrency;
        private string _pickupReadyDate;
        private string _pickupReadyTime;
        private string _pickupBeforeTime;
        private string _pickupInstruction;
        private string _custCode;
        private string _custName;
        private string _bookingContactPerson;
        private string _bookingPhone1;
        private string _bookingPhone2;
        private string _bookingMobile;
        private string _bookingEmail;
        private string _bookingAddress1;
        private string _bookingAddress2;
        private string _bookingCity;
        private string _bookingCountry;
        private string _sendersName;
        private string _sendersContactPerson;
        private string _sendersPhone1;
        private string _sendersPhone2;
        private string _sendersMobile;
        private string _sendersEmail;
        private string _sendersAddress1;
        private string _sendersAddress2;
        private string _sendersPinCode;
        private string _sendersCity;
        private string _sendersCountry;
        private string _sendersMakaniNo;
        private string _receiversName;
        private string _receiversContactPerson;
        private string _receiversPhone1;
        private string _receiversPhone2;
        private string _receiversMobile;
        private string _receiversEmail;
        private string _receiversAddress1;
        private string _receiversAddress2;
        private string _receiversPinCode;
        private string _receiversCity;
        private string _receiversCountry;
        private string _receiversMakaniNo;
        private string _pickupLandMark;
        private string _pickupBranch;
        private string _thirdPartyPickup;
        private string _thirdPartyCode;
        private string _insShipment;
        private string _insProvider;
        private string _insAmount;
        /// <summary>
        /// This is the only field whose name differs from its constant and property, which are
        /// spelled Prioirty.
        /// </summary>
        private string _priority;
        private string _pickupDone;
        private string _pickupAllocated;
        private string _route;
        private string _courier;
        private string _psNo;
        private string _smsBooker;
        private string _smsShipper;
        private string _smsConsignee;
        private string _smsCourier;
        private string _emailBooker;
        private string _emailShipper;
        private string _emailConsignee;
        private string _createdTime;
        private string _createdBy;
        private string _cancelled;
        private string _cancelledBy;
        private string _cancelType;
        private string _cancelReason;
        private string _pRemarks;
        /// <summary>
        /// This field is declared last, although ct_PType is declared in the middle of the booking
        /// address constants.
        /// </summary>
        private string _pType;

        #endregion Private_Data_Declaration

        #region Public_Data_Declaration

        /// <summary>
        /// Each property below simply reads and writes its own field. There is no trimming, no
        /// validation and no null check, so whatever text is assigned, including null or an empty
        /// string, is returned unchanged.
        /// </summary>
        public string cl_BookingRefNo
        {
            get { return _bookingRefNo; }
            set { _bookingRefNo = value; }
        }

        public string cl_BookingPrefix
        {
            get { return _bookingPrefix; }
            set { _bookingPrefix = value; }
        }

        public string cl_BookingDate
        {
            get { return _bookingDate; }
            set { _bookingDate = value; }
        }

        public string cl_BookingTime
        {
            get { return _bookingTime; }
            set { _bookingTime = value; }
        }

        public string cl_Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        public string cl_Destination
        {
            get { return _destination; }
            set { _destination = value; }
        }

        public string cl_ProductType
        {
            get { return _productType; }
            set { _productType = value; }
        }

        public string cl_ServiceType
        {
            get { return _serviceType; }
            set { _serviceType = value; }
        }

        public string cl_VehicleType
        {
            get { return _vehicleType; }
            set { _vehicleType = value; }
        }

        public string cl_RefNo
        {
            get { return _refNo; }
            set { _refNo = value; }
        }

        /// <summary>
        /// The text stored here is meant for a System.Int32 column, as declared by ct_NoofPieces.
        /// </summary>
        public string cl_NoofPieces
        {
            get { return _noofPieces; }
            set { _noofPieces = value; }
        }

        /// <summary>
        /// Returns _confirmed, whose matching constant ct_Confirmed is typed System.Int32.
        /// </summary>
        public string cl_Confirmed
        {
            get { return _confirmed; }
            set { _confirmed = value; }
        }

        public string cl_NoofShipments
        {
            get { return _noofShipments; }
            set { _noofShipments = value; }
        }

        /// <summary>
        /// The text stored here is meant for a System.Decimal column. For example, "7.25" assigned
        /// here stays "7.25" until a caller parses it to 7.25m.
        /// </summary>
        public string cl_ShipmentWeight
        {
            get { return _shipmentWeight; }
            set { _shipmentWeight = value; }
        }

        public string cl_CashOnPickup
        {
            get { return _cashOnPickup; }
            set { _cashOnPickup = value; }
        }

        public string cl_ShipmentCash
        {
            get { return _shipmentCash; }
            set { _shipmentCash = value; }
        }

        public string cl_ShipmentValue
        {
            get { return _shipmentValue; }
            set { _shipmentValue = value; }
        }

        public string cl_ShipmentValueCurrency
        {
            get { return _shipmentValueCurrency; }
            set { _shipmentValueCurrency = value; }
        }

        /// <summary>
        /// Holds a date as text for the System.DateTime column, while the ready time and before
        /// time are separate string properties.
        /// </summary>
        public string cl_PickupReadyDate
        {
            get { return _pickupReadyDate; }
            set { _pickupReadyDate = value; }
        }

        public string cl_PickupReadyTime
        {
            get { return _pickupReadyTime; }
            set { _pickupReadyTime = value; }
        }

        public string cl_PickupBeforeTime
        {
            get { return _pickupBeforeTime; }
            set { _pickupBeforeTime = value; }
        }

        public string cl_PickupInstruction
        {
            get { return _pickupInstruction; }
            set { _pickupInstruction = value; }
        }

        public string cl_CustCode
        {
            get { return _custCode; }
            set { _custCode = value; }
        }

        public string cl_CustName
        {
            get { return _custName; }
            set { _custName = value; }
        }

        public string cl_BookingContactPerson
        {
            get { return _bookingContactPerson; }
            set { _bookingContactPerson = value; }
        }

        public string cl_BookingPhone1
        {
            get { return _bookingPhone1; }
            set { _bookingPhone1 = value; }
        }

        public string cl_BookingPhone2
        {
            get { return _bookingPhone2; }
            set { _bookingPhone2 = value; }
        }

        public string cl_BookingMobile
        {
            get { return _bookingMobile; }
            set { _bookingMobile = value; }
        }

        public string cl_BookingEmail
        {
            get { return _bookingEmail; }
            set { _bookingEmail = value; }
        }

        public string cl_BookingAddress1
        {
            get { return _bookingAddress1; }
            set { _bookingAddress1 = value; }
        }

        public string cl_BookingAddress2
        {
            get { return _bookingAddress2; }
            set { _bookingAddress2 = value; }
        }

        public string cl_BookingCity
        {
            get { return _bookingCity; }
            set { _bookingCity = value; }
        }

        public string cl_BookingCountry
        {
            get { return _bookingCountry; }
            set { _bookingCountry = value; }
        }

        public string cl_SendersName
        {
            get { return _sendersName; }
            set { _sendersName = value; }
        }

        public string cl_SendersContactPerson
        {
            get { return _sendersContactPerson; }
            set { _sendersContactPerson = value; }
        }

        public string cl_SendersPhone1
        {
            get { return _sendersPhone1; }
            set { _sendersPhone1 = value; }
        }

        public string cl_SendersPhone2
        {
            get { return _sendersPhone2; }
            set { _sendersPhone2 = value; }
        }

        public string cl_SendersMobile
        {
            get { return _sendersMobile; }
            set { _sendersMobile = value; }
        }

        public string cl_SendersEmail
        {
            get { return _sendersEmail; }
            set { _sendersEmail = value; }
        }

        public string cl_SendersAddress1
        {
            get { return _sendersAddress1; }
            set { _sendersAddress1 = value; }
        }

        public string cl_SendersAddress2
        {
            get { return _sendersAddress2; }
            set { _sendersAddress2 = value; }
        }

        public string cl_SendersPinCode
        {
            get { return _sendersPinCode; }
            set { _sendersPinCode = value; }
        }

        public string cl_SendersCity
        {
            get { return _sendersCity; }
            set { _sendersCity = value; }
        }

        public string cl_SendersCountry
        {
            get { return _sendersCountry; }
            set { _sendersCountry = value; }
        }

        public string cl_SendersMakaniNo
        {
            get { return _sendersMakaniNo; }
            set { _sendersMakaniNo = value; }
        }

        public string cl_ReceiversName
        {
            get { return _receiversName; }
            set { _receiversName = value; }
        }

        public string cl_ReceiversContactPerson
        {
            get { return _receiversContactPerson; }
            set { _receiversContactPerson = value; }
        }

        public string cl_ReceiversPhone1
        {
            get { return _receiversPhone1; }
            set { _receiversPhone1 = value; }
        }

        public string cl_ReceiversPhone2
        {
            get { return _receiversPhone2; }
            set { _receiversPhone2 = value; }
        }

        public string cl_ReceiversMobile
        {
            get { return _receiversMobile; }
            set { _receiversMobile = value; }
        }

        public string cl_ReceiversEmail
        {
            get { return _receiversEmail; }
            set { _receiversEmail = value; }
        }

        public string cl_ReceiversAddress1
        {
            get { return _receiversAddress1; }
            set { _receiversAddress1 = value; }
        }

        public string cl_ReceiversAddress2
        {
            get { return _receiversAddress2; }
            set { _receiversAddress2 = value; }
        }

        public string cl_ReceiversPinCode
        {
            get { return _receiversPinCode; }
            set { _receiversPinCode = value; }
        }

        public string cl_ReceiversCity
        {
            get { return _receiversCity; }
            set { _receiversCity = value; }
        }

        public string cl_ReceiversCountry
        {
            get { return _receiversCountry; }
            set { _receiversCountry = value; }
        }

        public string cl_ReceiversMakaniNo
        {
            get { return _receiversMakaniNo; }
            set { _receiversMakaniNo = value; }
        }

        public string cl_PickupLandMark
        {
            get { return _pickupLandMark; }
            set { _pickupLandMark = value; }
        }

        public string cl_PickupBranch
        {
            get { return _pickupBranch; }
            set { _pickupBranch = value; }
        }

        /// <summary>
        /// Holds text for an Int32 column, while cl_ThirdPartyCode holds text for a String column.
        /// </summary>
        public string cl_ThirdPartyPickup
        {
            get { return _thirdPartyPickup; }
            set { _thirdPartyPickup = value; }
        }

        public string cl_ThirdPartyCode
        {
            get { return _thirdPartyCode; }
            set { _thirdPartyCode = value; }
        }

        public string cl_InsShipment
        {
            get { return _insShipment; }
            set { _insShipment = value; }
        }

        public string cl_InsProvider
        {
            get { return _insProvider; }
            set { _insProvider = value; }
        }

        public string cl_InsAmount
        {
            get { return _insAmount; }
            set { _insAmount = value; }
        }

        /// <summary>
        /// The property keeps the constant's spelling and reads and writes _priority. Renaming
        /// either the constant or this property breaks the suffix match between them.
        /// </summary>
        public string cl_Prioirty
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public string cl_PickupDone
        {
            get { return _pickupDone; }
            set { _pickupDone = value; }
        }

        public string cl_PickupAllocated
        {
            get { return _pickupAllocated; }
            set { _pickupAllocated = value; }
        }

        public string cl_Route
        {
            get { return _route; }
            set { _route = value; }
        }

        public string cl_Courier
        {
            get { return _courier; }
            set { _courier = value; }
        }

        public string cl_PSNo
        {
            get { return _psNo; }
            set { _psNo = value; }
        }

        /// <summary>
        /// The property holds text for one of the Int32 SMS columns, so an assigned value needs to
        /// be an integer string for conversion to succeed.
        /// </summary>
        public string cl_SMSBooker
        {
            get { return _smsBooker; }
            set { _smsBooker = value; }
        }

        public string cl_SMSShipper
        {
            get { return _smsShipper; }
            set { _smsShipper = value; }
        }

        public string cl_SMSConsignee
        {
            get { return _smsConsignee; }
            set { _smsConsignee = value; }
        }

        public string cl_SMSCourier
        {
            get { return _smsCourier; }
            set { _smsCourier = value; }
        }

        public string cl_EmailBooker
        {
            get { return _emailBooker; }
            set { _emailBooker = value; }
        }

        public string cl_EmailShipper
        {
            get { return _emailShipper; }
            set { _emailShipper = value; }
        }

        public string cl_EmailConsignee
        {
            get { return _emailConsignee; }
            set { _emailConsignee = value; }
        }

        /// <summary>
        /// Holds the creation time as text for a single System.DateTime column, so a date and time
        /// written together have to be in a form that DateTime parsing accepts.
        /// </summary>
        public string cl_CreatedTime
        {
            get { return _createdTime; }
            set { _createdTime = value; }
        }

        public string cl_CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }

        /// <summary>
        /// This property's column is typed System.String, so its text needs no numeric parsing,
        /// unlike the SMS and email properties.
        /// </summary>
        public string cl_Cancelled
        {
            get { return _cancelled; }
            set { _cancelled = value; }
        }

        public string cl_CancelledBy
        {
            get { return _cancelledBy; }
            set { _cancelledBy = value; }
        }

        public string cl_CancelType
        {
            get { return _cancelType; }
            set { _cancelType = value; }
        }

        public string cl_CancelReason
        {
            get { return _cancelReason; }
            set { _cancelReason = value; }
        }

        public string cl_PRemarks
        {
            get { return _pRemarks; }
            set { _pRemarks = value; }
        }

        /// <summary>
        /// This is the last property, although its constant is declared among the booking address
        /// constants. Callers can find it by name only.
        /// </summary>
        public string cl_PType
        {
            get { return _pType; }
            set { _pType = value; }
        }
        #endregion Public_Data_Declaration

        #endregion Table_Columns_Definition
    }

}
