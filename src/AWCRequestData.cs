/*
 * Holds an outbound shipment booking as plain settable properties with no logic. One
 * AWCRequestData carries the shipment, shipper and consignee details, and points to an array of
 * Docket_Items for parcel sizes and an array of Free_Form_Line_Items for invoice lines. Property
 * names are lowercase with underscores. Most values, including numbers such as weights and counts,
 * are typed as string, so formatting and checking fall to whoever fills them.
 */
namespace SeldaRix {
    public class AWCRequestData {

        /// <summary>
        /// String fields default to null, and nothing in this class requires or checks any of them,
        /// so a caller must set every field the receiving side needs.
        /// </summary>
        public string tracking_no { get; set; }
        /// <summary>
        /// customer_id is an int, so when it is never set it reads as 0 rather than null, unlike
        /// the string fields around it.
        /// </summary>
        public int customer_id { get; set; }
        public string origin_code { get; set; }
        public string product_code { get; set; }
        public string destination_code { get; set; }
        public string booking_date { get; set; }
        public string booking_time { get; set; }
        /// <summary>
        /// pcs, shipment_value and actual_weight are strings, so a value like 2.5 must be written
        /// as text in whatever format the receiver expects; no parsing happens here.
        /// </summary>
        public string pcs { get; set; }
        public string shipment_value { get; set; }
        public string shipment_value_currency { get; set; }
        public string actual_weight { get; set; }
        public string shipment_invoice_no { get; set; }
        public string shipment_invoice_date { get; set; }
        public string shipment_content { get; set; }
        public string remark { get; set; }

        public string new_docket_free_form_invoice { get; set; }
        public string free_form_invoice_type_id { get; set; }
        /// <summary>
        /// These int fields read as 0 when never set, which looks the same as a value deliberately
        /// set to 0.
        /// </summary>
        public int free_form_currency { get; set; }
        public string terms_of_trade { get; set; }
        public int free_form_note_master_code { get; set; }
        public int entry_type { get; set; }
        public string api_service_code { get; set; }
        public string shipper_name { get; set; }

        public string shipper_company_name { get; set; }
        public string shipper_contact_no { get; set; }
        public string shipper_email { get; set; }
        public string shipper_address_line_1 { get; set; }
        public string shipper_address_line_2 { get; set; }
        public string shipper_address_line_3 { get; set; }

        public string shipper_city { get; set; }
        public string shipper_state { get; set; }
        public string shipper_country { get; set; }
        public string shipper_zip_code { get; set; }
        public string shipper_gstin_type { get; set; }
        public string shipper_gstin_no { get; set; }
        public string consignee_name { get; set; }
        public string consignee_company_name { get; set; }
        public string consignee_contact_no { get; set; }
        public string consignee_email { get; set; }
        public string consignee_address_line_1 { get; set; }

        public string consignee_address_line_2 { get; set; }
        public string consignee_address_line_3 { get; set; }
        public string consignee_city { get; set; }
        public string consignee_state { get; set; }
        public string consignee_country { get; set; }
        public string consignee_zip_code { get; set; }
        public string consignee_gstin_type { get; set; }
        public string consignee_gstin_no { get; set; }
        /// <summary>
        /// Both arrays default to null, not to an empty array, so code that reads them must check
        /// for null before looping over them.
        /// </summary>
        public Docket_Items[] docket_items { get; set; }
        public Free_Form_Line_Items[] free_form_line_items { get; set; }
    }

    /// <summary>
    /// One parcel entry: weight, length, width, height and box count are all strings, and the code
    /// states no unit for them.
    /// </summary>
    public class Docket_Items {
        public string actual_weight { get; set; }
        public string length { get; set; }
        public string width { get; set; }
        public string height { get; set; }
        public string number_of_boxes { get; set; }
    }

    /// <summary>
    /// One invoice line: total, rate and igst_amount are separate strings, and nothing here works
    /// out total from rate or package count, so the caller supplies each value.
    /// </summary>
    public class Free_Form_Line_Items {
        public string total { get; set; }
        public string no_of_packages { get; set; }
        public string box_no { get; set; }
        public string rate { get; set; }
        public string hscode { get; set; }
        public string description { get; set; }
        public string unit_of_measurement { get; set; }
        public string unit_weight { get; set; }
        public string igst_amount { get; set; }
    }
}
