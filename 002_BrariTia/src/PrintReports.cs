using BrariTia.Model;
using System;
using System.Collections.Generic;

namespace BrariTia
{
    // The three printed tickets. Their layout (Model/OrderPrint.cs) is not written yet: each one
    // refuses to print rather than print nothing.

    /// <summary>Customer receipt of an order.</summary>
    public class PrintReportCustomer
    {
        public PrintReportCustomer(Main form, LocalPrinterInfo printer, OrderInfo order, DateTime createdAt, string printedDate) =>
            throw new NotImplementedException("The customer receipt is not written yet.");
    }

    /// <summary>Provider (kitchen) ticket with the products routed to one printer.</summary>
    public class PrintReportProvider
    {
        public PrintReportProvider(Main form, LocalPrinterInfo printer, OrderInfo order, InfoForKitchenPrinter kitchen, DateTime createdAt, string printedDate) =>
            throw new NotImplementedException("The provider ticket is not written yet.");
    }

    /// <summary>Order-status ticket (late orders, name/value lists) on the secretary printers.</summary>
    public class PrintReportOrderStatus
    {
        public PrintReportOrderStatus(Main form, LocalPrinterInfo printer, object rows) =>
            throw new NotImplementedException("The order-status ticket is not written yet.");
    }
}
