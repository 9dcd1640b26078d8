/*
 * Asks the UPS rating web service for a quote on one air waybill and stores the surcharges and
 * alerts it returns. RequestRateForUPS opens a connection and reads the waybill row from
 * AWBViewForUPSRate. It passes that row to CreateJAsonRequestForRate, which builds a
 * UPSRateRequest object tree, serializes it to JSON, POSTs it and returns the raw reply text.
 * getUPSRateDetails then clears earlier AWBAgentOtherChargesInitial rows for the waybill and
 * inserts one row per rated-shipment alert and per itemized charge coded 190. One SqlConnection is
 * opened at the start, passed through every step and closed at the end; the nested classes only
 * give the JSON its shape.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using System.Data.Sql;
using System.Web.Script.Serialization;
using System.Net;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

namespace SeldaRix
{
    /// <summary>
    /// Groups the JSON shapes for the rating exchange with the methods that send a request and
    /// store the reply. It declares no instance fields, so an instance carries no state between
    /// calls; each method works only through its parameters and the connection handed along.
    /// </summary>
    public class UPSRateService
    {
        /// <summary>
        /// Holds the request shapes. JavaScriptSerializer turns each public property into a JSON
        /// key with the property's exact name, so renaming a property changes what the service
        /// receives; the nested type names themselves never appear in the output.
        /// </summary>
        public class UPSRateRequestClass
        {

            /// <summary>
            /// Root of the request body. CreateJAsonRequestForRate fills both properties, so the
            /// JSON has a security block and a rate block side by side at the top level.
            /// </summary>
            public class UPSRateRequest
            {
                private UPSRateService.UPSRateRequestClass.Upssecurity _UPSSecurity;

                private UPSRateService.UPSRateRequestClass.Raterequest _RateRequest;

                public UPSRateService.UPSRateRequestClass.Upssecurity UPSSecurity
                {
                    get
                    {
                        return this._UPSSecurity;
                    }
                    set
                    {
                        this._UPSSecurity = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Raterequest RateRequest
                {
                    get
                    {
                        return this._RateRequest;
                    }
                    set
                    {
                        this._RateRequest = value;
                    }
                }
            }

            /// <summary>
            /// Credentials block. Both tokens are set from fixed literals in
            /// CreateJAsonRequestForRate, not from the database row.
            /// </summary>
            public class Upssecurity
            {

                private UPSRateService.UPSRateRequestClass.Usernametoken _UsernameToken;

                private UPSRateService.UPSRateRequestClass.Serviceaccesstoken _ServiceAccessToken;

                public UPSRateService.UPSRateRequestClass.Usernametoken UsernameToken
                {
                    get
                    {
                        return this._UsernameToken;
                    }
                    set
                    {
                        this._UsernameToken = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Serviceaccesstoken ServiceAccessToken
                {
                    get
                    {
                        return this._ServiceAccessToken;
                    }
                    set
                    {
                        this._ServiceAccessToken = value;
                    }
                }
            }

            /// <summary>
            /// Username and password travel as plain JSON strings inside the POST body.
            /// </summary>
            public class Usernametoken
            {

                private string _Username;

                private string _Password;

                public string Username
                {
                    get
                    {
                        return this._Username;
                    }
                    set
                    {
                        this._Username = value;
                    }
                }

                public string Password
                {
                    get
                    {
                        return this._Password;
                    }
                    set
                    {
                        this._Password = value;
                    }
                }
            }

            /// <summary>
            /// Carries the access license number, assigned from a literal when the request is
            /// built.
            /// </summary>
            public class Serviceaccesstoken
            {

                private string _AccessLicenseNumber;

                public string AccessLicenseNumber
                {
                    get
                    {
                        return this._AccessLicenseNumber;
                    }
                    set
                    {
                        this._AccessLicenseNumber = value;
                    }
                }
            }

            /// <summary>
            /// Pairs the request options with the shipment being quoted; both must be created
            /// before their children are assigned.
            /// </summary>
            public class Raterequest
            {

                private UPSRateService.UPSRateRequestClass.Request _Request;

                private UPSRateService.UPSRateRequestClass.Shipment _Shipment;

                public UPSRateService.UPSRateRequestClass.Request Request
                {
                    get
                    {
                        return this._Request;
                    }
                    set
                    {
                        this._Request = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Shipment Shipment
                {
                    get
                    {
                        return this._Shipment;
                    }
                    set
                    {
                        this._Shipment = value;
                    }
                }
            }

            /// <summary>
            /// RequestOption and SubVersion are sent as text exactly as set;
            /// CreateJAsonRequestForRate assigns Rate and 1703.
            /// </summary>
            public class Request
            {

                private string _RequestOption;

                private string _SubVersion;

                public string RequestOption
                {
                    get
                    {
                        return this._RequestOption;
                    }
                    set
                    {
                        this._RequestOption = value;
                    }
                }

                public string SubVersion
                {
                    get
                    {
                        return this._SubVersion;
                    }
                    set
                    {
                        this._SubVersion = value;
                    }
                }
            }

            /// <summary>
            /// Everything that is priced: who ships, who receives, the service code, the packages,
            /// the rating options and who pays. Any property left null is still serialized, as a
            /// JSON null.
            /// </summary>
            public class Shipment
            {

                private UPSRateService.UPSRateRequestClass.Shipper _Shipper;

                private UPSRateService.UPSRateRequestClass.Shipto _ShipTo;

                private UPSRateService.UPSRateRequestClass.Service _Service;

                /// <summary>
                /// An array so several packages could be listed; CreateJAsonRequestForRate sizes it
                /// to at most one slot.
                /// </summary>
                private UPSRateService.UPSRateRequestClass.Package[] _Package;

                private UPSRateService.UPSRateRequestClass.Shipmentratingoptions _ShipmentRatingOptions;

                private UPSRateService.UPSRateRequestClass.Paymentdetails _PaymentDetails;

                public UPSRateService.UPSRateRequestClass.Shipper Shipper
                {
                    get
                    {
                        return this._Shipper;
                    }
                    set
                    {
                        this._Shipper = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Shipto ShipTo
                {
                    get
                    {
                        return this._ShipTo;
                    }
                    set
                    {
                        this._ShipTo = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Service Service
                {
                    get
                    {
                        return this._Service;
                    }
                    set
                    {
                        this._Service = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Package[] Package
                {
                    get
                    {
                        return this._Package;
                    }
                    set
                    {
                        this._Package = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Shipmentratingoptions ShipmentRatingOptions
                {
                    get
                    {
                        return this._ShipmentRatingOptions;
                    }
                    set
                    {
                        this._ShipmentRatingOptions = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Paymentdetails PaymentDetails
                {
                    get
                    {
                        return this._PaymentDetails;
                    }
                    set
                    {
                        this._PaymentDetails = value;
                    }
                }
            }

            /// <summary>
            /// Sending party. ShipperNumber is set from the same literal that PaymentDetails uses
            /// for BillShipper.AccountNumber.
            /// </summary>
            public class Shipper
            {

                private string _ShipperNumber;

                private string _Name;

                private UPSRateService.UPSRateRequestClass.Address _Address;

                public string ShipperNumber
                {
                    get
                    {
                        return this._ShipperNumber;
                    }
                    set
                    {
                        this._ShipperNumber = value;
                    }
                }

                public string Name
                {
                    get
                    {
                        return this._Name;
                    }
                    set
                    {
                        this._Name = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Address Address
                {
                    get
                    {
                        return this._Address;
                    }
                    set
                    {
                        this._Address = value;
                    }
                }
            }

            /// <summary>
            /// Shipper address. Only AddressLine slot 0, City and CountryCode are filled;
            /// StateProvinceCode and PostalCode stay null and go out as JSON nulls.
            /// </summary>
            public class Address
            {

                /// <summary>
                /// Array so the address could span several lines; the request builder allocates
                /// exactly one element.
                /// </summary>
                private string[] _AddressLine;

                private string _City;

                private string _StateProvinceCode;

                private string _PostalCode;

                private string _CountryCode;

                public string[] AddressLine
                {
                    get
                    {
                        return this._AddressLine;
                    }
                    set
                    {
                        this._AddressLine = value;
                    }
                }

                public string City
                {
                    get
                    {
                        return this._City;
                    }
                    set
                    {
                        this._City = value;
                    }
                }

                public string StateProvinceCode
                {
                    get
                    {
                        return this._StateProvinceCode;
                    }
                    set
                    {
                        this._StateProvinceCode = value;
                    }
                }

                public string PostalCode
                {
                    get
                    {
                        return this._PostalCode;
                    }
                    set
                    {
                        this._PostalCode = value;
                    }
                }

                public string CountryCode
                {
                    get
                    {
                        return this._CountryCode;
                    }
                    set
                    {
                        this._CountryCode = value;
                    }
                }
            }

            /// <summary>
            /// Receiving party. Name and AttentionName each hold at most 35 characters because
            /// CreateJAsonRequestForRate cuts longer consignee values before assigning them.
            /// </summary>
            public class Shipto
            {

                private string _Name;

                private string _AttentionName;

                private UPSRateService.UPSRateRequestClass.Address1 _Address;

                private UPSRateService.UPSRateRequestClass.Phone _Phone;

                public string Name
                {
                    get
                    {
                        return this._Name;
                    }
                    set
                    {
                        this._Name = value;
                    }
                }

                public string AttentionName
                {
                    get
                    {
                        return this._AttentionName;
                    }
                    set
                    {
                        this._AttentionName = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Address1 Address
                {
                    get
                    {
                        return this._Address;
                    }
                    set
                    {
                        this._Address = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Phone Phone
                {
                    get
                    {
                        return this._Phone;
                    }
                    set
                    {
                        this._Phone = value;
                    }
                }
            }

            /// <summary>
            /// Address shape used for the receiver; it carries the same keys as Address, declared
            /// in a different order, and is the type ShipTo.Address requires.
            /// </summary>
            public class Address1
            {

                private string[] _AddressLine;

                private string _City;

                private string _PostalCode;

                private string _StateProvinceCode;

                private string _CountryCode;

                public string[] AddressLine
                {
                    get
                    {
                        return this._AddressLine;
                    }
                    set
                    {
                        this._AddressLine = value;
                    }
                }

                public string City
                {
                    get
                    {
                        return this._City;
                    }
                    set
                    {
                        this._City = value;
                    }
                }

                public string PostalCode
                {
                    get
                    {
                        return this._PostalCode;
                    }
                    set
                    {
                        this._PostalCode = value;
                    }
                }

                public string StateProvinceCode
                {
                    get
                    {
                        return this._StateProvinceCode;
                    }
                    set
                    {
                        this._StateProvinceCode = value;
                    }
                }

                public string CountryCode
                {
                    get
                    {
                        return this._CountryCode;
                    }
                    set
                    {
                        this._CountryCode = value;
                    }
                }
            }

            /// <summary>
            /// Receiver phone; the request builder assigns an empty string here rather than leaving
            /// it null.
            /// </summary>
            public class Phone
            {

                private string _Number;

                public string Number
                {
                    get
                    {
                        return this._Number;
                    }
                    set
                    {
                        this._Number = value;
                    }
                }
            }

            /// <summary>
            /// Service code for the quote, sent as a string so leading zeros such as those in 065
            /// are kept.
            /// </summary>
            public class Service
            {

                private string _Code;

                public string Code
                {
                    get
                    {
                        return this._Code;
                    }
                    set
                    {
                        this._Code = value;
                    }
                }
            }

            /// <summary>
            /// NegotiatedRatesIndicator is assigned an empty string, so the key is present with
            /// empty text rather than null.
            /// </summary>
            public class Shipmentratingoptions
            {

                private string _NegotiatedRatesIndicator;

                public string NegotiatedRatesIndicator
                {
                    get
                    {
                        return this._NegotiatedRatesIndicator;
                    }
                    set
                    {
                        this._NegotiatedRatesIndicator = value;
                    }
                }
            }

            /// <summary>
            /// Lists the charges and who is billed for them; the builder fills exactly one entry.
            /// </summary>
            public class Paymentdetails
            {

                private UPSRateService.UPSRateRequestClass.Shipmentcharge[] _ShipmentCharge;

                public UPSRateService.UPSRateRequestClass.Shipmentcharge[] ShipmentCharge
                {
                    get
                    {
                        return this._ShipmentCharge;
                    }
                    set
                    {
                        this._ShipmentCharge = value;
                    }
                }
            }

            /// <summary>
            /// Type is a code string sent as set; BillShipper names the account billed for this
            /// charge.
            /// </summary>
            public class Shipmentcharge
            {

                private string _Type;

                private UPSRateService.UPSRateRequestClass.Billshipper _BillShipper;

                public string Type
                {
                    get
                    {
                        return this._Type;
                    }
                    set
                    {
                        this._Type = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Billshipper BillShipper
                {
                    get
                    {
                        return this._BillShipper;
                    }
                    set
                    {
                        this._BillShipper = value;
                    }
                }
            }

            /// <summary>
            /// AccountNumber is assigned the same literal as Shipper.ShipperNumber.
            /// </summary>
            public class Billshipper
            {

                private string _AccountNumber;

                public string AccountNumber
                {
                    get
                    {
                        return this._AccountNumber;
                    }
                    set
                    {
                        this._AccountNumber = value;
                    }
                }
            }

            /// <summary>
            /// One package: its packaging code, its dimensions, its weight, and an options object
            /// that serializes as an empty JSON object.
            /// </summary>
            public class Package
            {

                private UPSRateService.UPSRateRequestClass.Packagingtype _PackagingType;

                private UPSRateService.UPSRateRequestClass.Dimensions _Dimensions;

                private UPSRateService.UPSRateRequestClass.Packageweight _PackageWeight;

                private UPSRateService.UPSRateRequestClass.Packageserviceoptions _PackageServiceOptions;

                public UPSRateService.UPSRateRequestClass.Packagingtype PackagingType
                {
                    get
                    {
                        return this._PackagingType;
                    }
                    set
                    {
                        this._PackagingType = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Dimensions Dimensions
                {
                    get
                    {
                        return this._Dimensions;
                    }
                    set
                    {
                        this._Dimensions = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Packageweight PackageWeight
                {
                    get
                    {
                        return this._PackageWeight;
                    }
                    set
                    {
                        this._PackageWeight = value;
                    }
                }

                public UPSRateService.UPSRateRequestClass.Packageserviceoptions PackageServiceOptions
                {
                    get
                    {
                        return this._PackageServiceOptions;
                    }
                    set
                    {
                        this._PackageServiceOptions = value;
                    }
                }
            }

            /// <summary>
            /// Packaging code sent as text; the builder uses 02.
            /// </summary>
            public class Packagingtype
            {

                private string _Code;

                public string Code
                {
                    get
                    {
                        return this._Code;
                    }
                    set
                    {
                        this._Code = value;
                    }
                }
            }

            /// <summary>
            /// Box size. Length, Width and Height are strings, so any number formatting must happen
            /// before assignment; the builder fills each with 10 in the unit given by
            /// UnitOfMeasurement.
            /// </summary>
            public class Dimensions
            {

                private UPSRateService.UPSRateRequestClass.Unitofmeasurement _UnitOfMeasurement;

                private string _Length;

                private string _Width;

                private string _Height;

                public UPSRateService.UPSRateRequestClass.Unitofmeasurement UnitOfMeasurement
                {
                    get
                    {
                        return this._UnitOfMeasurement;
                    }
                    set
                    {
                        this._UnitOfMeasurement = value;
                    }
                }

                public string Length
                {
                    get
                    {
                        return this._Length;
                    }
                    set
                    {
                        this._Length = value;
                    }
                }

                public string Width
                {
                    get
                    {
                        return this._Width;
                    }
                    set
                    {
                        this._Width = value;
                    }
                }

                public string Height
                {
                    get
                    {
                        return this._Height;
                    }
                    set
                    {
                        this._Height = value;
                    }
                }
            }

            /// <summary>
            /// Unit for Dimensions, set to CM. The weight uses the separate Unitofmeasurement1, so
            /// the two units are set independently.
            /// </summary>
            public class Unitofmeasurement
            {

                private string _Code;

                public string Code
                {
                    get
                    {
                        return this._Code;
                    }
                    set
                    {
                        this._Code = value;
                    }
                }
            }

            /// <summary>
            /// Weight as text with its own unit; the builder sends the double 10 formatted by
            /// ToString, which gives 10.
            /// </summary>
            public class Packageweight
            {

                private UPSRateService.UPSRateRequestClass.Unitofmeasurement1 _UnitOfMeasurement;

                private string _Weight;

                public UPSRateService.UPSRateRequestClass.Unitofmeasurement1 UnitOfMeasurement
                {
                    get
                    {
                        return this._UnitOfMeasurement;
                    }
                    set
                    {
                        this._UnitOfMeasurement = value;
                    }
                }

                public string Weight
                {
                    get
                    {
                        return this._Weight;
                    }
                    set
                    {
                        this._Weight = value;
                    }
                }
            }

            /// <summary>
            /// Unit for PackageWeight, set to KGS.
            /// </summary>
            public class Unitofmeasurement1
            {

                private string _Code;

                public string Code
                {
                    get
                    {
                        return this._Code;
                    }
                    set
                    {
                        this._Code = value;
                    }
                }
            }

            /// <summary>
            /// Has no members, so an instance serializes as an empty object {} rather than null.
            /// </summary>
            public class Packageserviceoptions
            {
            }
        }

        /// <summary>
        /// Response shapes matching the JSON the rating service returns. getUPSRateDetails
        /// deserializes rated-shipment alerts into Ratedshipmentalert; the other fields are read
        /// through JObject by key, so these classes document the expected layout.
        /// </summary>
        public class UPSRateResponseClass
        {

            /// <summary>
            /// Top-level wrapper; the reply nests everything under a RateResponse key, which both
            /// parsers read first.
            /// </summary>
            public class UPSRateResponse
            {

                private UPSRateService.UPSRateResponseClass.Rateresponse _RateResponse;

                public UPSRateService.UPSRateResponseClass.Rateresponse RateResponse
                {
                    get
                    {
                        return this._RateResponse;
                    }
                    set
                    {
                        this._RateResponse = value;
                    }
                }
            }

            /// <summary>
            /// Status block plus the priced shipment. RatedShipment is a single object here, and
            /// the parsers also read it as one object.
            /// </summary>
            public class Rateresponse
            {

                private UPSRateService.UPSRateResponseClass.Response _Response;

                private UPSRateService.UPSRateResponseClass.Ratedshipment _RatedShipment;

                public UPSRateService.UPSRateResponseClass.Response Response
                {
                    get
                    {
                        return this._Response;
                    }
                    set
                    {
                        this._Response = value;
                    }
                }

                public UPSRateService.UPSRateResponseClass.Ratedshipment RatedShipment
                {
                    get
                    {
                        return this._RatedShipment;
                    }
                    set
                    {
                        this._RatedShipment = value;
                    }
                }
            }

            /// <summary>
            /// ResponseStatus holds the status the parsers test; they compare its Description, not
            /// its Code, against Success.
            /// </summary>
            public class Response
            {
                private UPSRateService.UPSRateResponseClass.Responsestatus _ResponseStatus;

                /// <summary>
                /// Response-level alerts, kept apart from RatedShipmentAlert inside Ratedshipment,
                /// which is the list getUPSRateDetails stores.
                /// </summary>
                private UPSRateService.UPSRateResponseClass.Alert[] _Alert;

                private string _TransactionReference;

                public UPSRateService.UPSRateResponseClass.Responsestatus ResponseStatus
                {
                    get
                    {
                        return this._ResponseStatus;
                    }
                    set
                    {
                        this._ResponseStatus = value;
                    }
                }

                public UPSRateService.UPSRateResponseClass.Alert[] Alert
                {
                    get
                    {
                        return this._Alert;
                    }
                    set
                    {
                        this._Alert = value;
                    }
                }

                public string TransactionReference
                {
                    get
                    {
                        return this._TransactionReference;
                    }
                    set
                    {
                        this._TransactionReference = value;
                    }
                }
            }

            /// <summary>
            /// Status pair; Description must equal Success, case included, for either parser to
            /// write rows.
            /// </summary>
            public class Responsestatus
            {

                private string _Code;

                private string _Description;

                public string Code
                {
                    get
                    {
                        return this._Code;
                    }
                    set
                    {
                        this._Code = value;
                    }
                }

                public string Description
                {
                    get
                    {
                        return this._Description;
                    }
                    set
                    {
                        this._Description = value;
                    }
                }
            }

            /// <summary>
            /// One response-level alert: a code and its text.
            /// </summary>
            public class Alert
            {
                private string _Code;

                private string _Description;

                public string Code
                {
                    get
                    {
                        return this._Code;
                    }
                    set
                    {
                        this._Code = value;
                    }
                }

                public string Description
                {
                    get
                    {
                        return this._Description;
                    }
                    set
                    {
                        this._Description = value;
                    }
                }
            }

            public class Ratedshipment
            {

                private UPSRateService.UPSRateResponseClass.Service _Service;

                /// <summary>
                /// getUPSRateDetails accepts either an array or a lone object at this key, wrapping
                /// the object in brackets before deserializing into a list of these.
                /// </summary>
                private UPSRateService.UPSRateResponseClass.Ratedshipmentalert[] _RatedShipmentAlert;

                private UPSRateService.UPSRateResponseClass.Billingweight _BillingWeight;

                private UPSRateService.UPSRateResponseClass.Transportationcharges _TransportationCharges;


                /// <summary>
                /// Base charge amount and currency, as text.
                /// </summary>
                private UPSRateService.UPSRateResponseClass.Baseservicecharge _BaseServiceCharge;

                /// <summary>
                /// Declared as an array; the parsers test the raw text for a bracket and handle a
                /// single object on a separate branch.
                /// </summary>
                private UPSRateService.UPSRateResponseClass.Itemizedcharge[] _ItemizedCharges;

                private UPSRateService.UPSRateResponseClass.Serviceoptionscharges _ServiceOptionsCharges;

                /// <summary>
                /// Shipment total with its currency, as text.
                /// </summary>
                private UPSRateService.UPSRateResponseClass.Totalcharges _TotalCharges;

                /// <summary>
                /// Per-package detail returned with the quote.
                /// </summary>
                private UPSRateService.UPSRateResponseClass.Ratedpackage[] _RatedPackage;

                public UPSRateService.UPSRateResponseClass.Service Service
                {
                    get
                    {
                        return this._Service;
                    }
                    set
                    {
                        this._Service = value;
                    }
                }

                public UPSRateService.UPSRateResponseClass.Ratedshipmentalert[] RatedShipmentAlert
                {
                    get
                    {
                        return this._RatedShipmentAlert;
                    }
                    set
                    {
                        this._RatedShipmentAlert = value;
                    }
                }

                public UPSRateService.UPSRateResponseClass.Billingweight BillingWeight
                {
                    get
                    {
                        return this._BillingWeight;
                    }
                    set
                    {
                        this._BillingWeight = value;
                    }
                }

                public UPSRateService.UPSRateResponseClass.Transportationcharges TransportationCharges
                {
                    get
                    {
                        return this._TransportationCharges;
                    }
                    set
                    {
                        this._TransportationCharges = value;
                    }
                }

                public UPSRateService.UPSRateResponseClass.Baseservicecharge BaseServiceCharge
                {
                    get
                    {
                        return this._BaseServiceCharge;
                    }
                    set
                    {
                        this._BaseServiceCharge = value;
                    }
                }

                public UPSRateService.UPSRateResponseClass.Itemizedcharge[] ItemizedCharges
                {
                    get
                    {
                        return this._ItemizedCharges;
                    }
                    set
                    {
                        this._ItemizedCharges = value;
                    }
                }

                public UPSRateService.UPSRateResponseClass.Serviceoptionscharges ServiceOptionsCharges
                {
                    get
                    {
                        return this._ServiceOptionsCharges;
                    }
                    set
                    {
                        this._ServiceOptionsCharges = value;
                    }
                }

                public UPSRateService.UPSRateResponseClass.Totalcharges TotalCharges
                {
                    get
                    {
                        return this._TotalCharges;
                    }
                    set
                    {
                        this._TotalCharges = value;
                    }
                }

                public UPSRateService.UPSRateResponseClass.Ratedpackage[] RatedPackage
                {
                    get
                    {
                        return this._RatedPackage;
                    }
                    set
                    {
                        this._RatedPackage = value;
                    }
                }
            }

            /// <summary>
            /// The reply's Service carries a description alongside the code, unlike the request's
            /// Service.
            /// </summary>
            public class Service
            {

                private string _Code;

                private string _Description;

                public string Code
                {
                    get
                    {
                        return this._Code;
                    }
                    set
                    {
                        this._Code = value;
                    }
                }

                public string Description
                {
                    get
                    {
                        return this._Description;
                    }
                    set
                    {
                        this._Description = value;
                    }
                }
            }

            /// <summary>
            /// Weight the charges are based on; its Weight text is what both parsers store as
            /// ChargeWght and divide by.
            /// </summary>
            public class Billingweight
            {

                private UPSRateService.UPSRateResponseClass.Unitofmeasurement _UnitOfMeasurement;

                private string _Weight;

                public UPSRateService.UPSRateResponseClass.Unitofmeasurement UnitOfMeasurement
                {
                    get
                    {
                        return this._UnitOfMeasurement;
                    }
                    set
                    {
                        this._UnitOfMeasurement = value;
                    }
                }

                public string Weight
                {
                    get
                    {
                        return this._Weight;
                    }
                    set
                    {
                        this._Weight = value;
                    }
                }
            }

            /// <summary>
            /// Response unit with a description; it is a separate type from the request's
            /// Unitofmeasurement because each sits inside a different enclosing class.
            /// </summary>
            public class Unitofmeasurement
            {

                private string _Code;

                private string _Description;

                public string Code
                {
                    get
                    {
                        return this._Code;
                    }
                    set
                    {
                        this._Code = value;
                    }
                }

                public string Description
                {
                    get
                    {
                        return this._Description;
                    }
                    set
                    {
                        this._Description = value;
                    }
                }
            }

            /// <summary>
            /// Transportation charge as a currency and amount pair, both text.
            /// </summary>
            public class Transportationcharges
            {

                private string _CurrencyCode;

                private string _MonetaryValue;

                public string CurrencyCode
                {
                    get
                    {
                        return this._CurrencyCode;
                    }
                    set
                    {
                        this._CurrencyCode = value;
                    }
                }

                public string MonetaryValue
                {
                    get
                    {
                        return this._MonetaryValue;
                    }
                    set
                    {
                        this._MonetaryValue = value;
                    }
                }
            }


            /// <summary>
            /// Base service charge as a currency and amount pair, both text.
            /// </summary>
            public class Baseservicecharge
            {

                private string _CurrencyCode;

                private string _MonetaryValue;

                public string CurrencyCode
                {
                    get
                    {
                        return this._CurrencyCode;
                    }
                    set
                    {
                        this._CurrencyCode = value;
                    }
                }

                public string MonetaryValue
                {
                    get
                    {
                        return this._MonetaryValue;
                    }
                    set
                    {
                        this._MonetaryValue = value;
                    }
                }
            }


            /// <summary>
            /// Charge for service options as a currency and amount pair, both text.
            /// </summary>
            public class Serviceoptionscharges
            {

                private string _CurrencyCode;

                private string _MonetaryValue;

                public string CurrencyCode
                {
                    get
                    {
                        return this._CurrencyCode;
                    }
                    set
                    {
                        this._CurrencyCode = value;
                    }
                }

                public string MonetaryValue
                {
                    get
                    {
                        return this._MonetaryValue;
                    }
                    set
                    {
                        this._MonetaryValue = value;
                    }
                }
            }

            /// <summary>
            /// Total charge as a currency and amount pair, both text.
            /// </summary>
            public class Totalcharges
            {

                private string _CurrencyCode;

                private string _MonetaryValue;

                public string CurrencyCode
                {
                    get
                    {
                        return this._CurrencyCode;
                    }
                    set
                    {
                        this._CurrencyCode = value;
                    }
                }

                public string MonetaryValue
                {
                    get
                    {
                        return this._MonetaryValue;
                    }
                    set
                    {
                        this._MonetaryValue = value;
                    }
                }
            }

            /// <summary>
            /// Target type for each deserialized alert; getUPSRateDetails stores Code as
            /// ProductShortName and Description as OtherChargesDesc.
            /// </summary>
            public class Ratedshipmentalert
            {
                private string _Code;

                private string _Description;

                public string Code
                {
                    get
                    {
                        return this._Code;
                    }
                    set
                    {
                        this._Code = value;
                    }
                }

                public string Description
                {
                    get
                    {
                        return this._Description;
                    }
                    set
                    {
                        this._Description = value;
                    }
                }
            }

            /// <summary>
            /// One itemized charge. Code decides whether getUPSRateDetails records it, SubType
            /// supplies the default description and MonetaryValue the amount.
            /// </summary>
            public class Itemizedcharge
            {
                private string _Code;

                private string _CurrencyCode;

                private string _MonetaryValue;

                private string _SubType;

                public string Code
                {
                    get
                    {
                        return this._Code;
                    }
                    set
                    {
                        this._Code = value;
                    }
                }

                public string CurrencyCode
                {
                    get
                    {
                        return this._CurrencyCode;
                    }
                    set
                    {
                        this._CurrencyCode = value;
                    }
                }

                public string MonetaryValue
                {
                    get
                    {
                        return this._MonetaryValue;
                    }
                    set
                    {
                        this._MonetaryValue = value;
                    }
                }

                public string SubType
                {
                    get
                    {
                        return this._SubType;
                    }
                    set
                    {
                        this._SubType = value;
                    }
                }
            }

            /// <summary>
            /// Weight of one rated package, as text.
            /// </summary>
            public class Ratedpackage
            {
                private string _Weight;

                public string Weight
                {
                    get
                    {
                        return this._Weight;
                    }
                    set
                    {
                        this._Weight = value;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point: quotes one waybill and stores the returned surcharges. Returns true only
        /// when getUPSRateDetails returns true, which happens when at least one rated-shipment
        /// alert row was inserted. strOutString carries the error text of whichever step failed, or
        /// an empty string.
        /// </summary>
        public bool RequestRateForUPS(string strUserID, string strAWBNO, out string strOutString)
        {
            string strSql;
            DataTable dtbl;
            SqlCommand cmd;
            SqlDataAdapter adap;
            bool blnresult = false;
            bool blnresultout = false;
            // An out parameter must be assigned on every path; starting empty means a failed
            // connection returns false with no message.
            strOutString = "";
            SqlConnection sqlcon = null;
            try
            {
                // If the connection cannot be opened the body is skipped, the result stays false,
                // and closeConnection below still runs.
                if (ConnectionDAL.openConnection(ref sqlcon) == true)
                {
                    // These ServicePointManager settings are process-wide: later HttpWebRequest
                    // connections anywhere in the process use TLS 1.2 and send Expect:
                    // 100-continue on POST.
                    System.Net.ServicePointManager.Expect100Continue = true;
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    // Of the selected columns, the request and stored rows use Awbno, Consignee,
                    // ConsigneeName, the first address lines, ConsigneeCity, State, Zipcode,
                    // ConsigneeCountryCode and Sector.
                    strSql = " select Awbno,Shipper,ShipperName,ShipperAddress1,ShipperAddress2,ShipperCity,ShipperPhone,ShipperCountrycode,TaxRegno,ShipperAccount,ShipperPost";
                    strSql = strSql + ",Consignee,ConsigneeName,ConsigneePhone,ConsigneeAddress1,ConsigneeAddress2,ConsigneeAddress3,ConsigneeCity,Zipcode,State,ConsigneeCountryCode,";
                    strSql = strSql + " NoOfPieces,ref1 ,ValueCurrency ,ValueOfShipment,AgentCode,GoodsDesc,ProductType,Expr12,Nationality,ShipperCntryCode,";
                    // ShipperCity is selected twice, the second time under the alias
                    // ShipperCityName, so both column names exist in the table.
                    strSql = strSql + " ShipperCity ShipperCityName,ShipperCountry as ShipperCntryName,Sector from  AWBViewForUPSRate where   awbno =@AWBNo";
                    cmd = new SqlCommand();
                    // Five-minute timeout for the view query.
                    cmd.CommandTimeout = 300;
                    cmd.Connection = sqlcon;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = strSql;
                    // Parameterized waybill number; a null argument is bound as an empty string
                    // rather than as DBNull.
                    cmd.Parameters.AddWithValue("@AWBNo", strAWBNO ?? "");
                    adap = new SqlDataAdapter(cmd);
                    dtbl = new DataTable();
                    adap.Fill(dtbl);
                    int intcnt = 1;
                    // No matching row means nothing is sent and the method returns false with an
                    // empty message; with several rows only the first is used.
                    if (dtbl.Rows.Count > 0)
                    {
                        DataRow dr = dtbl.Rows[0];
                        // Takes the number back from the row, so later messages and inserts use
                        // the waybill number as stored.
                        strAWBNO = GlobalClass.toString(dr["Awbno"]);
                        string strRequestJsonSndR = "";

                        // The returned string is the service's reply body; an empty string means
                        // the call failed, and strOutString then holds the error.
                        strRequestJsonSndR = CreateJAsonRequestForRate(strAWBNO, dr, sqlcon, out strOutString);

                        // Only a non-empty reply is parsed; on failure the parser is skipped, so
                        // the message from the request step is what the caller receives.
                        if (strRequestJsonSndR != "")
                        {
                            // Zip, country code and Sector come from the same row and are written
                            // into the stored rows; getUPSRateDetails resets strOutString to empty
                            // before parsing.
                            if (getUPSRateDetails(strAWBNO, GlobalClass.toString(dr["Zipcode"]), GlobalClass.toString(dr["ConsigneeCountryCode"]), GlobalClass.toString(dr["Sector"]), strRequestJsonSndR, sqlcon, out strOutString) == true)
                            { blnresultout = true; }
                        }

                    }
                }
                // Runs on both the success path and the failed-open path; the catch closes
                // separately because an exception skips this line.
                ConnectionDAL.closeConnection(ref sqlcon);
                return blnresultout;
            }
            catch (Exception err)
            {
                blnresultout = false;
                // The message names the method and waybill so a logged failure can be matched to a
                // shipment.
                strOutString = "Error in : RequestRateForUPS(), AWB No.:" + strAWBNO + " , " + err.Message;
                if (sqlcon != null) ConnectionDAL.closeConnection(ref sqlcon);

                return blnresultout;
            }
        }
        /// <summary>
        /// Returns the package rows of a waybill ordered by slno, with ActWeight rounded down by
        /// floor and also exposed as Weight. On any error it returns whatever dtbl holds: null if
        /// the failure came before the table was created, otherwise a table that may be empty.
        /// </summary>
        private DataTable getPiecesDetailsRate(string awbno, SqlConnection sqlcon)
        {
            string strSql;
            DataTable dtbl = null;
            try
            {
                // floor runs in SQL: an ActWeight of 2.7 comes back as 2.
                strSql = "select slno,  DimL,  DimW,  DimH,floor(ActWeight) as ActWeight ,GoodsDesc ,floor(ActWeight) as Weight,PCs ,PkGID  from AWBPkgDetail   where awbno=@AWBNo  order by slno";
                // Uses the caller's already open connection; Fill leaves a connection it did not
                // open itself in the open state.
                SqlDataAdapter da = new SqlDataAdapter(strSql, sqlcon);
                da.SelectCommand.Parameters.AddWithValue("@AWBNo", awbno ?? "");
                dtbl = new DataTable();
                da.Fill(dtbl);
                return dtbl;
            }
            catch (Exception err)
            {
                // The exception is not logged; the caller sees only the returned table or null.
                return dtbl;

            }
        }
        /// <summary>
        /// Builds the rate request, sends it and returns the raw reply text. Most values are fixed
        /// literals; from the waybill row it takes the shipper's first address line and the
        /// consignee's names, address line, city, state, postal code and country code. The package
        /// table decides only whether a package slot exists, since size and weight are fixed. Any
        /// exception, including an HTTP error status, is logged under UPS and yields an empty
        /// string with the message in strOutString.
        /// </summary>
        private string CreateJAsonRequestForRate(string strAwbNo, DataRow dr, SqlConnection sqlcon, out string strOutString)
        {
            bool blnresult = false;
            strOutString = "";
            string strReq = "";
            string strResp = "";
            try
            {
                // Same process-wide settings as in the caller, applied again here so the outgoing
                // request does not depend on the caller's order of steps.
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        // The object tree is built top-down; each level must be created before its
                        // children are assigned, or a NullReferenceException ends up in the catch
                        // below.
                        UPSRateRequestClass.UPSRateRequest objrate = new UPSRateRequestClass.UPSRateRequest();
                        objrate.UPSSecurity = new UPSRateRequestClass.Upssecurity();
                        objrate.UPSSecurity.UsernameToken = new UPSRateRequestClass.Usernametoken();
                        objrate.UPSSecurity.UsernameToken.Username = "UPS_USERNAME";
                        objrate.UPSSecurity.UsernameToken.Password = "UPS_PASSWORD";
                        objrate.UPSSecurity.ServiceAccessToken = new UPSRateRequestClass.Serviceaccesstoken();
                        objrate.UPSSecurity.ServiceAccessToken.AccessLicenseNumber = "UPS_ACCESS_LICENSE_NUMBER";
                        objrate.RateRequest = new UPSRateRequestClass.Raterequest();
                        objrate.RateRequest.Request = new UPSRateRequestClass.Request();
                        objrate.RateRequest.Request.RequestOption = "Rate";
                        // Both header values are fixed text.
                        objrate.RateRequest.Request.SubVersion = "1703";
                        objrate.RateRequest.Shipment = new UPSRateRequestClass.Shipment();
                        objrate.RateRequest.Shipment.Shipper = new UPSRateRequestClass.Shipper();
                        objrate.RateRequest.Shipment.Shipper.ShipperNumber = "UPS_SHIPPER_NUMBER";
                        objrate.RateRequest.Shipment.Shipper.Name = "Northwind Cargo";
                        objrate.RateRequest.Shipment.Shipper.Address = new UPSRateRequestClass.Address();
                        // A single address line; ShipperAddress2 from the query is not sent.
                        objrate.RateRequest.Shipment.Shipper.Address.AddressLine = new string[1];
                        // ShipperAddress1 is the only shipper field taken from the waybill row.
                        objrate.RateRequest.Shipment.Shipper.Address.AddressLine[0] = GlobalClass.toString(dr["ShipperAddress1"]);
                        // City and country code are fixed literals rather than read from the row.
                        objrate.RateRequest.Shipment.Shipper.Address.City = "DUBAI";
                        objrate.RateRequest.Shipment.Shipper.Address.CountryCode = "AE";

                        strReq = "1";
                        string con_Name1 = GlobalClass.toString(dr["Consignee"]);
                        // Cut to 35 characters: a 40-character consignee name keeps its first 35
                        // and the last 5 are dropped; shorter names pass unchanged.
                        if (con_Name1.Length > 35) con_Name1 = con_Name1.Substring(0, 35);
                        string con_Name = GlobalClass.toString(dr["ConsigneeName"]);
                        if (con_Name.Length > 35) con_Name = con_Name.Substring(0, 35);
                        string states = "";
                        states = GlobalClass.toString(dr["state"]);

                        objrate.RateRequest.Shipment.ShipTo = new UPSRateRequestClass.Shipto();
                        // Consignee becomes the ship-to Name and ConsigneeName the AttentionName.
                        objrate.RateRequest.Shipment.ShipTo.Name = con_Name1;
                        objrate.RateRequest.Shipment.ShipTo.AttentionName = con_Name;
                        objrate.RateRequest.Shipment.ShipTo.Address = new UPSRateRequestClass.Address1();
                        objrate.RateRequest.Shipment.ShipTo.Address.AddressLine = new string[1];
                        objrate.RateRequest.Shipment.ShipTo.Address.AddressLine[0] = GlobalClass.toString(dr["ConsigneeAddress1"]);
                        // City, postal code and country code come straight from the row with no
                        // length check.
                        objrate.RateRequest.Shipment.ShipTo.Address.City = GlobalClass.toString(dr["ConsigneeCity"]);
                        // An empty state leaves StateProvinceCode null, so the key goes out as
                        // JSON null instead of empty text.
                        if (states != "") objrate.RateRequest.Shipment.ShipTo.Address.StateProvinceCode = states;
                        objrate.RateRequest.Shipment.ShipTo.Address.PostalCode = GlobalClass.toString(dr["Zipcode"]);
                        objrate.RateRequest.Shipment.ShipTo.Address.CountryCode = GlobalClass.toString(dr["ConsigneeCountryCode"]);
                        objrate.RateRequest.Shipment.ShipTo.Phone = new UPSRateRequestClass.Phone();
                        // Empty phone rather than null; the ConsigneePhone column from the query
                        // is not sent.
                        objrate.RateRequest.Shipment.ShipTo.Phone.Number = "";
                        objrate.RateRequest.Shipment.Service = new UPSRateRequestClass.Service();
                        // Fixed service code, so every quote is for the same service.
                        objrate.RateRequest.Shipment.Service.Code = "065";

                        DataTable table;
                        table = new DataTable();
                        // Package rows only matter by their count; their dimensions and weights do
                        // not reach the request. If the lookup returned null, reading Rows throws
                        // and the catch returns an empty reply.
                        table = getPiecesDetailsRate(strAwbNo, sqlcon);
                        // The array has a single slot, filled below, however many package rows
                        // there are. With no package rows, writing slot 0 throws; the catch then
                        // returns an empty string and the caller sends nothing further.
                        objrate.RateRequest.Shipment.Package = new UPSRateRequestClass.Package[Math.Min(table.Rows.Count, 1)];
                        string strGoodsDesc = "";
                        double dbl = GlobalClass.toDouble("10");

                            // Slot 0 is filled directly with no loop, giving one package per
                            // request.
                            objrate.RateRequest.Shipment.Package[0] = new UPSRateRequestClass.Package();
                            objrate.RateRequest.Shipment.Package[0].PackagingType = new UPSRateRequestClass.Packagingtype();
                            objrate.RateRequest.Shipment.Package[0].PackagingType.Code = "02";
                            objrate.RateRequest.Shipment.Package[0].Dimensions = new UPSRateRequestClass.Dimensions();
                            objrate.RateRequest.Shipment.Package[0].Dimensions.UnitOfMeasurement = new UPSRateRequestClass.Unitofmeasurement();
                            objrate.RateRequest.Shipment.Package[0].Dimensions.UnitOfMeasurement.Code = "CM";
                            // Dimensions are fixed at 10 each in CM whatever the AWBPkgDetail rows
                            // hold.
                            objrate.RateRequest.Shipment.Package[0].Dimensions.Height = "10";
                            objrate.RateRequest.Shipment.Package[0].Dimensions.Length = "10";
                            objrate.RateRequest.Shipment.Package[0].Dimensions.Width = "10";
                            objrate.RateRequest.Shipment.Package[0].PackageWeight = new UPSRateRequestClass.Packageweight();
                            objrate.RateRequest.Shipment.Package[0].PackageWeight.UnitOfMeasurement = new UPSRateRequestClass.Unitofmeasurement1();
                            objrate.RateRequest.Shipment.Package[0].PackageWeight.UnitOfMeasurement.Code = "KGS";
                            // ToString on the double 10 gives 10 with no decimal part; it formats
                            // with the current culture, so a fractional weight would use that
                            // culture's decimal separator.
                            objrate.RateRequest.Shipment.Package[0].PackageWeight.Weight = dbl.ToString();
                            // Empty options object, serialized as {}.
                            objrate.RateRequest.Shipment.Package[0].PackageServiceOptions = new UPSRateRequestClass.Packageserviceoptions();
                        objrate.RateRequest.Shipment.ShipmentRatingOptions = new UPSRateRequestClass.Shipmentratingoptions();
                        // Empty string rather than null keeps the key in the JSON with empty text.
                        objrate.RateRequest.Shipment.ShipmentRatingOptions.NegotiatedRatesIndicator = "";
                        objrate.RateRequest.Shipment.PaymentDetails = new UPSRateRequestClass.Paymentdetails();
                        // One shipment charge, billed to the shipper account literal, with a fixed
                        // type code.
                        objrate.RateRequest.Shipment.PaymentDetails.ShipmentCharge = new UPSRateRequestClass.Shipmentcharge[1];
                        objrate.RateRequest.Shipment.PaymentDetails.ShipmentCharge[0] = new UPSRateRequestClass.Shipmentcharge();
                        objrate.RateRequest.Shipment.PaymentDetails.ShipmentCharge[0].Type = "01";
                        objrate.RateRequest.Shipment.PaymentDetails.ShipmentCharge[0].BillShipper = new UPSRateRequestClass.Billshipper();
                        objrate.RateRequest.Shipment.PaymentDetails.ShipmentCharge[0].BillShipper.AccountNumber = "UPS_SHIPPER_NUMBER";

                        // JavaScriptSerializer writes every public property, nulls included, using
                        // the property names as keys.
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        strReq = serializer.Serialize(objrate);

                        // The endpoint comes from GlobalClass.UPSRateUrl; an empty or malformed
                        // value makes new Uri throw, which the catch turns into an empty reply.
                        string strUrl = GlobalClass.UPSRateUrl;
                        // For an http or https address WebRequest.Create returns an
                        // HttpWebRequest, so the as-cast yields a usable object.
                        HttpWebRequest httpWebRequest = WebRequest.Create(new Uri(strUrl)) as HttpWebRequest;
                        httpWebRequest.Method = "POST";
                        httpWebRequest.ContentType = "application/json";
                        // ContentLength must be the UTF-8 byte count, not the string length: one
                        // accented letter in a consignee name adds two bytes but one character,
                        // making the body one byte longer than the string.
                        byte[] reqBytes = Encoding.UTF8.GetBytes(strReq);
                        httpWebRequest.ContentLength = reqBytes.Length;
                        // Disposing the request stream completes the upload before GetResponse is
                        // called.
                        using (Stream reqStream = httpWebRequest.GetRequestStream())
                        {
                            reqStream.Write(reqBytes, 0, reqBytes.Length);
                        }
                        // GetResponse throws WebException for error statuses such as 4xx or 5xx,
                        // so any body read below came with a success status.
                        using (HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse)
                        {
                            // StreamReader defaults to UTF-8 with byte-order-mark detection and
                            // reads the whole body into memory.
                            StreamReader reader = new StreamReader(httpWebResponse.GetResponseStream());
                            strResp = reader.ReadToEnd();
                            reader.Close();
                        }
                        // This reply text is what getUPSRateDetails parses next.
                        return strResp;
            }
            catch (Exception err)
            {
                blnresult = false;
                // Logs under the UPS key and returns strResp, which is still empty when the
                // failure came before the reply was read.
                GlobalClass.WriteError("UPS", err.Message);
                strOutString = "Error in : CreateJAsonRequestForRate(), AWB No.:" + strAwbNo + " , " + err.Message;
                return strResp;
            }
        }
        /// <summary>
        /// Parses a rating reply like getUPSRateDetails, but records itemized charges whose JSON
        /// text contains Extended Area Destination, and does not clear earlier rows first. It
        /// returns false on every path, so success is visible only through the inserted rows.
        /// </summary>
        private bool getUPSRemoteAreRateDetails(string strAwbNo, string Zip, string Cn, string Sector, string strResponseJason, SqlConnection sqlcon, out string strOutString)
        {
            bool blnresult = false;
            strOutString = "";
            double Subtotal = 0;
            double Rate = 0;
            double wght = 0;
            string strDesc = "";
            try
            {

                // Each level is converted back to text and parsed again; a missing key yields
                // null, ToString on it throws, and the catch returns false.
                JObject jResponse = JObject.Parse(strResponseJason);
                string json1 =jResponse["RateResponse"].ToString();
                JObject jResponse1 = JObject.Parse(json1);

                string json2 = jResponse1["Response"].ToString();
                JObject jResponse2 = JObject.Parse(json2);

                string json3 = jResponse2["ResponseStatus"].ToString();
                JObject jResponse3 = JObject.Parse(json3);

                string Code = jResponse3["Description"].ToString();
                // Only a Description of exactly Success leads to any insert; any other status
                // returns false with an empty message.
                if (Code == "Success")
                {
                    string strSQl;
                    strSQl = "";
                    string json4 = jResponse1["RatedShipment"].ToString();


                    JObject jResponse4 = JObject.Parse(json4);

                    string jsonweight = jResponse4["BillingWeight"].ToString();
                    JObject jResponseweight = JObject.Parse(jsonweight);
                    string wt = jResponseweight["Weight"].ToString();

                    string json5 = jResponse4["ItemizedCharges"].ToString();

                    // The array check is a substring test on the serialized text: a bracket sends
                    // the value through the loop, otherwise it goes to the else branch as one
                    // object.
                    if (json5.Contains("["))
                    {
                        JArray jsonVendorArray = JArray.Parse(json5);

                        // One data-access helper serves every insert in the loop, all on the
                        // caller's connection.
                        SQLSERVER dataAccess2 = new SQLSERVER();
                        foreach (var jj in jsonVendorArray)
                        {
                            string r1 = jj.ToString();

                            // The match is on the whole item's JSON text, so the phrase can appear
                            // in any field of the charge.
                            if (r1.Contains("Extended Area Destination"))
                            {
                                string cost = (JObject.Parse(r1)["MonetaryValue"]).ToString();
                                wght = GlobalClass.toDouble(wt);
                                Subtotal = GlobalClass.toDouble(cost);
                                // Per-unit rate: a cost of 150 over a billing weight of 30 gives
                                // 5. A zero weight gives infinity or NaN in double arithmetic
                                // rather than an exception.
                                Rate = Subtotal / wght;
                                // strDesc is declared outside the loop, so it carries over between
                                // items: cost 130 at weight 50 sets the label; cost 130 at weight
                                // 70, or cost 100 at any weight, keeps whatever an earlier item
                                // set, or empty.
                                if (Subtotal >= 125 && wght < 60) strDesc = "Extended Area Destination";
                                strSQl = "insert into AWBAgentOtherChargesInitial(AWBNo,AgentCode,OtherChargesDesc,ChargeRate,ChargeWght,OtherChargesAmt,Zip,Cn)values(";
                                strSQl = strSQl + "@AWBNo,@AgentCode,@Desc,";
                                strSQl = strSQl + "@Cost,@Weight,@Cost,@Zip,@Cn)";
                                // @Cost fills both ChargeRate and OtherChargesAmt; cost and weight
                                // are bound as the reply's text, not as the parsed doubles.
                                SqlParameter[] sqlParams = new SqlParameter[] { new SqlParameter("@AWBNo", strAwbNo ?? ""), new SqlParameter("@AgentCode", Sector ?? ""), new SqlParameter("@Desc", strDesc ?? ""), new SqlParameter("@Cost", cost), new SqlParameter("@Weight", wt), new SqlParameter("@Zip", Zip ?? ""), new SqlParameter("@Cn", Cn ?? "") };
                                dataAccess2.ExecuteNonQuery(strSQl, CommandType.Text, sqlParams, sqlcon, null);
                            }

                        }
                    }
                    else
                    {
                        if (json5.Contains("Extended Area Destination"))
                        {
                            string cost = (JObject.Parse(json5)["MonetaryValue"]).ToString();
                        }


                    }


                }

                return blnresult;
            }
            catch (Exception err)
            {
                blnresult = false;
                // Logged under UPS; the connection stays open for the caller to close.
                GlobalClass.WriteError("UPS", err.Message);
                strOutString = "Error in : getUPSRateDetails(), AWB No.:" + strAwbNo + " , " + err.Message;
                return blnresult;

            }
        }
        /// <summary>
        /// Parses the rating reply and rewrites the stored charges for one waybill. On a Success
        /// status it deletes earlier AWBAgentOtherChargesInitial rows for the waybill, inserts one
        /// row per rated-shipment alert, then one row per itemized charge coded 190. It returns
        /// true only if at least one alert row was inserted; charge rows alone leave it false.
        /// Errors are logged under UPS2 and return false with the message in strOutString.
        /// </summary>
        private bool getUPSRateDetails(string strAwbNo,string Zip,string Cn,string Sector, string strResponseJason, SqlConnection sqlcon, out string strOutString)
        {
            bool blnresult = false;
            strOutString = "";
            double Subtotal = 0;
            double Rate = 0;
            double wght = 0;
            string strDesc = "";

            double amountRemAdj = 0;
            try
            {

                // Invalid JSON or a missing RateResponse, Response or ResponseStatus key throws
                // into the catch before anything is deleted.
                JObject jResponse = JObject.Parse(strResponseJason);
                string json1 = jResponse["RateResponse"].ToString();
                JObject jResponse1 = JObject.Parse(json1);

                string json2 = jResponse1["Response"].ToString();
                JObject jResponse2 = JObject.Parse(json2);

                string json3 = jResponse2["ResponseStatus"].ToString();
                JObject jResponse3 = JObject.Parse(json3);

                string Code = jResponse3["Description"].ToString();
                // Any status other than exactly Success leaves the stored rows untouched and
                // returns false with an empty message.
                if (Code == "Success")
                {
                    SQLSERVER dataAccess2 = new SQLSERVER();
                    // Clearing first makes a repeated quote replace the earlier rows rather than
                    // add to them. Nothing here undoes the delete if a later step throws, so a
                    // failure part-way leaves only the rows written up to that point.
                    string strSQLCmd = "delete from AWBAgentOtherChargesInitial where AWBNo=@AWBNo";
                    dataAccess2.ExecuteNonQuery(strSQLCmd, CommandType.Text, new SqlParameter[] { new SqlParameter("@AWBNo", strAwbNo ?? "") }, sqlcon, null);

                    string strSQl;
                    strSQl = "";
                    string json4 = jResponse1["RatedShipment"].ToString();
                    JObject jResponse4 = JObject.Parse(json4);

                    JToken alertToken = jResponse4["RatedShipmentAlert"];
                    // Normalizes to array text: an absent key becomes [], a lone object becomes
                    // that object wrapped in brackets, and an array passes through, so one
                    // Deserialize call handles all three forms.
                    string json6 = alertToken == null ? "[]" : (alertToken.Type == JTokenType.Object ? "[" + alertToken.ToString() + "]" : alertToken.ToString());
                    // JavaScriptSerializer maps each element's Code and Description onto the
                    // Ratedshipmentalert properties of the same names.
                    var listRateShipment = new JavaScriptSerializer().Deserialize<List<UPSRateResponseClass.Ratedshipmentalert>>(json6);
                    foreach (var RShipment in listRateShipment)
                    {

                        string CodeRShip = RShipment.Code;
                        string DescripRShip = RShipment.Description;

                        // Alert rows carry no amounts: the alert code goes to ProductShortName and
                        // its text to OtherChargesDesc.
                        strSQl = "insert into AWBAgentOtherChargesInitial(AWBNo,AgentCode,Zip,Cn,OtherChargesDesc,ProductShortName)values(@AWBNo,@AgentCode,@Zip,@Cn,@Desc,@ProductShortName)";
                        SqlParameter[] alertParams = new SqlParameter[] { new SqlParameter("@AWBNo", strAwbNo ?? ""), new SqlParameter("@AgentCode", Sector ?? ""), new SqlParameter("@Zip", Zip ?? ""), new SqlParameter("@Cn", Cn ?? ""), new SqlParameter("@Desc", DescripRShip ?? ""), new SqlParameter("@ProductShortName", CodeRShip ?? "") };
                        dataAccess2.ExecuteNonQuery(strSQl, CommandType.Text, alertParams, sqlcon, null);

                        // The method's true result depends on this line alone; a reply with no
                        // alerts returns false even when charge rows are written.
                        blnresult = true;

                    }

                    // Read after the alert inserts, so a missing BillingWeight throws after those
                    // rows are already written.
                    string jsonweight = jResponse4["BillingWeight"].ToString();
                    JObject jResponseweight = JObject.Parse(jsonweight);
                    string wt = jResponseweight["Weight"].ToString();

                    // A missing ItemizedCharges key also throws on ToString, after the delete and
                    // the alert inserts have run.
                    string json5 = jResponse4["ItemizedCharges"].ToString();

                    
                    {
                        // A bracket in the text selects array handling; otherwise the value is
                        // parsed as one object.
                        if (json5.Contains("["))
                        {
                            JArray jsonVendorArray = JArray.Parse(json5);
                            foreach (var ItemizedCharges in jsonVendorArray)
                            {
                                string r1 = ItemizedCharges.ToString();

                                // Each item is reparsed from its text to read Code, MonetaryValue
                                // and SubType; a missing field throws and ends the loop, keeping
                                // rows already inserted.
                                string code = (JObject.Parse(r1)["Code"]).ToString();
                                // Only code 190, compared as text, is recorded; every other
                                // itemized charge is skipped.
                                if (code == "190")
                                {
                                    string cost = (JObject.Parse(r1)["MonetaryValue"]).ToString();
                                    string itemStrDesc = (JObject.Parse(r1)["SubType"]).ToString();
                                    wght = GlobalClass.toDouble(wt);
                                    Subtotal = GlobalClass.toDouble(cost);
                                    // Same rate arithmetic as the other parser: cost 80 over
                                    // weight 4 gives 20; the stored ChargeRate is the cost itself
                                    // through @Cost.
                                    Rate = Subtotal / wght;
                                    strDesc = itemStrDesc;
                                    // Threshold on the amount: a cost of 140 is labelled REMOTE
                                    // AREA DELIVERY, while 90 keeps the SubType text from the
                                    // reply.
                                    if (Subtotal >= 125) strDesc = "REMOTE AREA DELIVERY";
                                    strSQl = "insert into AWBAgentOtherChargesInitial(AWBNo,AgentCode,Zip,Cn,OtherChargesDesc,ChargeRate,ChargeWght,OtherChargesAmt)values(";
                                    strSQl = strSQl + "@AWBNo,@AgentCode,@Zip,@Cn,@Desc,";
                                    strSQl = strSQl + "@Cost,@Weight,@Cost)";
                                    // Zip and Cn come from the waybill row, Sector is stored as
                                    // AgentCode, and cost and weight are bound as the reply's
                                    // text.
                                    SqlParameter[] sqlParams = new SqlParameter[] { new SqlParameter("@AWBNo", strAwbNo ?? ""), new SqlParameter("@AgentCode", Sector ?? ""), new SqlParameter("@Zip", Zip ?? ""), new SqlParameter("@Cn", Cn ?? ""), new SqlParameter("@Desc", strDesc ?? ""), new SqlParameter("@Cost", cost), new SqlParameter("@Weight", wt) };
                                    dataAccess2.ExecuteNonQuery(strSQl, CommandType.Text, sqlParams, sqlcon, null);

                                }
                            }
                        }
                        else
                        {
                            // Single-object form of ItemizedCharges, with the same code test.
                            string code = (JObject.Parse(json5)["Code"]).ToString();
                            if (code == "190")
                            {
                                string cost = (JObject.Parse(json5)["MonetaryValue"]).ToString();
                                string itemStrDesc = (JObject.Parse(json5)["SubType"]).ToString();
                                wght = GlobalClass.toDouble(wt);
                                Subtotal = GlobalClass.toDouble(cost);
                                Rate = Subtotal / wght;
                                strDesc = itemStrDesc;
                                if (Subtotal >= 125) strDesc = "REMOTE AREA DELIVERY";
                                // This insert sets AWBNo, AgentCode, the description and the
                                // amounts; Zip and Cn are not among its columns.
                                strSQl = "insert into AWBAgentOtherChargesInitial(AWBNo,AgentCode,OtherChargesDesc,ChargeRate,ChargeWght,OtherChargesAmt)values(";
                                strSQl = strSQl + "@AWBNo,@AgentCode,@Desc,";
                                strSQl = strSQl + "@Cost,@Weight,@Cost)";
                                SqlParameter[] sqlParams = new SqlParameter[] { new SqlParameter("@AWBNo", strAwbNo ?? ""), new SqlParameter("@AgentCode", Sector ?? ""), new SqlParameter("@Desc", itemStrDesc ?? ""), new SqlParameter("@Cost", cost), new SqlParameter("@Weight", wt) };

                                dataAccess2.ExecuteNonQuery(strSQl, CommandType.Text, sqlParams, sqlcon, null);

                            }
                        }
                    }

                   
                }
                // Returns the flag that only the alert loop sets.
                return blnresult;
            }
            catch (Exception err)
            {
                blnresult = false;
                // Logged under UPS2, which keeps these failures apart from the UPS entries of the
                // request step.
                GlobalClass.WriteError("UPS2", err.Message);
                strOutString = "Error in : getUPSRateDetails(), AWB No.:" + strAwbNo + " , " + err.Message;
                return blnresult;

            }
        }

    }
}
