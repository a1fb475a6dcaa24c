// Stand-in of the agent portal's servers: the data they keep and what each call does to it.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;

namespace Portal
{
    public record Agent(string Code, string Password, string FullName, string Tel, string Group, string Level, string Updates, string TC_Url, bool LoggedInElsewhere);

    public record Session(string LoginStatus, string MacAddress);

    public record CustomerData(string CustomerNAmeEdit, string CustomerDateTxt, string CustomerContNumberEdit, string CustomerEmailEdit, string spinner_Gender, string spinner_phone);

    public record Transfer(string TransferNo, string TransferType, string AgentCode, string AgentCustomerName, string DOB, string ContactNo, string Gender, string Email, string Created_DT);

    public record Item(string AgentID, string SerialNo, string ItemCode, string AgentCustomerName, string TransferType, string TransferNo);

    public class Serial
    {
        public string SerialNo { get; set; }
        public string ItemCode { get; set; }
        public string LongDescription { get; set; }
        public string Owner { get; set; }
    }

    public class Line
    {
        public string ItemCode { get; set; }
        public int OrderQty { get; set; }
        public int FullfilQty { get; set; }
    }

    public class Order
    {
        public string OrderNo { get; set; }
        public string Agent { get; set; }
        public string OrderDT { get; set; }
        public List<Line> Lines { get; set; } = new List<Line>();
    }

    public class PortalData
    {
        public string LowestVersion { get; set; }
        public List<Agent> Agents { get; set; } = new List<Agent>();
        public List<Serial> Serials { get; set; } = new List<Serial>();
        public List<Order> Orders { get; set; } = new List<Order>();
        public List<Transfer> Transfers { get; set; } = new List<Transfer>();
        public Dictionary<string, Session> Sessions { get; set; } = new Dictionary<string, Session>();
    }

    // Every call takes the one lock and answers with copies, so replies never share live data.
    public class Store
    {
        readonly PortalData d;
        readonly object gate = new object();

        public Store(PortalData data)
        {
            d = data;
        }

        static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        static Version Ver(string s) => Version.TryParse(s, out var v) || Version.TryParse(s + ".0", out v) ? v : new Version();

        Agent Find(string code) => d.Agents.Find(a => Same(a.Code, code));

        Order FindOrder(string code, string no) => d.Orders.Find(o => Same(o.OrderNo, no) && Same(o.Agent, code));

        static object Details(Agent a) => new[] { new { a.Updates, a.TC_Url, a.FullName, AgentCode = a.Code, a.Tel, GroupCode = a.Group, AgentLevelCode = a.Level } };

        static object Items(string code, string no, Order o, bool error) => new
        {
            Error = error || o == null,
            AgentCode = code,
            OrderNo = o?.OrderNo ?? no,
            lst = (o?.Lines ?? new List<Line>()).Select(l => new Line { ItemCode = l.ItemCode, OrderQty = l.OrderQty, FullfilQty = l.FullfilQty }).ToList()
        };

        public object Login(string code, string password, string apk)
        {
            lock (gate)
            {
                var a = Find(code);
                if (a == null || a.Password != password)
                {
                    return "Invalid Agent ID";
                }
                if (Ver(apk) < Ver(d.LowestVersion))
                {
                    return "Please Update Your APK";
                }
                return a.LoggedInElsewhere ? "User is already logged in" : Details(a);
            }
        }

        public object Logout(string code, string mac, string status)
        {
            lock (gate)
            {
                d.Sessions[code ?? ""] = new Session(status, mac);
                return "OK";
            }
        }

        public object AgentData(string code, string password)
        {
            lock (gate)
            {
                var a = Find(code);
                return a == null || a.Password != password ? "Invalid Agent ID" : Details(a);
            }
        }

        public object OtherAgents(string code)
        {
            lock (gate)
            {
                var me = Find(code);
                var lst = d.Agents.Where(a => me != null && a != me && a.Group == me.Group).Select(a => new { a.FullName, AgentCode = a.Code, a.Tel }).ToList();
                return new { lst };
            }
        }

        public object AddCustomer(string code, CustomerData c)
        {
            if (c == null || string.IsNullOrWhiteSpace(c.CustomerNAmeEdit))
            {
                return Results.Text("Customer name required", statusCode: 400);
            }
            lock (gate)
            {
                var t = new Transfer("TC" + (d.Transfers.Count + 1).ToString("D5"), "C", code, c.CustomerNAmeEdit.Trim(), c.CustomerDateTxt,
                    c.spinner_phone + c.CustomerContNumberEdit, c.spinner_Gender, c.CustomerEmailEdit, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                d.Transfers.Add(t);
                return t;
            }
        }

        public object Orders(string code)
        {
            lock (gate)
            {
                var lst = d.Orders.Where(o => Same(o.Agent, code))
                    .Select(o => new { o.OrderNo, o.OrderDT, OrderQty = o.Lines.Sum(l => l.OrderQty), FullfilQty = o.Lines.Sum(l => l.FullfilQty) }).ToList();
                return new { Error = lst.Count == 0, AgentCode = code, lst };
            }
        }

        public object OrderItems(string code, string no)
        {
            lock (gate)
            {
                return Items(code, no, FindOrder(code, no), false);
            }
        }

        public object Scan(string code, string serial)
        {
            lock (gate)
            {
                var s = d.Serials.Find(x => Same(x.SerialNo, serial) && Same(x.Owner, code));
                if (s == null)
                {
                    return Results.Text("Serial " + serial + " is not in the stock of " + code, statusCode: 404);
                }
                return new { ID = 0, IsSelected = false, AgentID = s.Owner, s.SerialNo, s.ItemCode, s.LongDescription, Deleted = "N" };
            }
        }

        // Moves the serials to the order's recipient only when every one is in its sender's stock and fits its line.
        public object Upload(string code, string no, List<Item> items)
        {
            lock (gate)
            {
                var o = FindOrder(code, no);
                if (o == null || items == null || items.Count == 0)
                {
                    return Items(code, no, o, true);
                }
                var serials = items.Select(i => i == null ? null : d.Serials.Find(s => Same(s.SerialNo, i.SerialNo) && Same(s.Owner, i.AgentID))).ToList();
                bool fits = !serials.Contains(null) && serials.Distinct().Count() == serials.Count
                    && serials.GroupBy(s => s.ItemCode).All(g => o.Lines.Find(l => l.ItemCode == g.Key) is Line l && l.FullfilQty + g.Count() <= l.OrderQty);
                if (fits)
                {
                    for (int k = 0; k < items.Count; k++)
                    {
                        serials[k].Owner = string.IsNullOrWhiteSpace(items[k].AgentCustomerName) ? o.Agent : items[k].AgentCustomerName;
                        o.Lines.Find(l => l.ItemCode == serials[k].ItemCode).FullfilQty++;
                    }
                }
                return Items(code, no, o, !fits);
            }
        }
    }
}
