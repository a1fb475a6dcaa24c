/*
 * SalesMdl holds one order's number, date text, and decimal ordered and fulfilled quantities.
 * OrderSalesMdl wraps a list of them with an agent code and an error flag.
 */
using System.Collections.Generic;

namespace renroria.Models
{
    public class SalesMdl
    {
        public string OrderNo { get; set; }
        public string OrderDT { get; set; }
        public decimal OrderQty { get; set; }
        public decimal FullfilQty { get; set; }
    }

    public class OrderSalesMdl
    {
        public bool Error { get; set; }

        public string AgentCode { get; set; }

        public List<SalesMdl> lst { get; set; }
    }
}
