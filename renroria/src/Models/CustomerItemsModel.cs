/*
 * A plain property bag for one customer item: an ID, a selection flag, serial and item codes, a
 * description, and its transfer and customer fields.
 */
namespace renroria.Models
{
    public class CustomerItemsModel
    {
        public int ID { get; set; }
        public bool IsSelected { get; set; }
        public string AgentID { get; set; }
        public string SerialNo { get; set; }
        public string ItemCode { get; set; }
        public string LongDescription { get; set; }
        public string Deleted { get; set; }

        public string TransferType { get; set; }
        public string TransferNo { get; set; }
        public string AgentCustomerName { get; set; }
    }
}
