/*
 * An integer id with the title and subtitle that NotificationAdapter shows per row.
 */
using System;

namespace renroria.Models
{
    public class MdlNotification
    {

        public int id { get; set; }
        public String title { get; set; }
        public String subtitle { get; set; }
    }

}
