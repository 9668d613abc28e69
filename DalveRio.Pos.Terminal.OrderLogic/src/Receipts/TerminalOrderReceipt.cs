/*
 * Builds a whole order receipt by running sections in a fixed order into one buffer: header, menu
 * items, subtotal, tenders, then footer. Each call first fills the receipt metadata on the order,
 * which the sections then read. Fiscal appenders run against the header, tender and footer
 * sections before and after their Generate calls. One OrderCalculator is shared by the subtotal,
 * tender and footer sections.
 */
using System.Text;
using DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections;
using DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections.Decorators;
using DalveRio.Pos.Terminal.Transactions.Financial;
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts
{
    public class TerminalOrderReceipt : OrderReceipt
    {
        public OrderCalculator OrderCalculator { private get; set; }

        public override void GenerateReceipt(Order order, StringBuilder receipt, int seatIndex = 0)
        {
            // The sections read the names and flags that the metadata generator fills in, each
            // time, so payments added since an earlier receipt get theirs.
            new OrderReceiptMetadataGenerator(ConfigurationProvider, IntlText, TerminalAttributes).Fill(order);
            // A calculator assigned from outside is kept; otherwise one is created on the first
            // call and reused by later calls.
            OrderCalculator = OrderCalculator ?? new OrderCalculator(TerminalAttributes, ConfigurationProvider);
            AddHeader(order, receipt); 
            AddMenuItems(order, receipt); 
            AddSubtotal(order, receipt); 
            AddTenders(order, receipt);
            AddFooter(order, receipt);
        }

        private void AddHeader(Order order, StringBuilder receipt)
        {
            var header = new OrderReceiptHeader(order, receipt, ConfigurationProvider, IntlText, TerminalAttributes);

            // Pre-appenders run against the header before it writes, so anything they add comes
            // before the header text in the buffer.
            var preDecorators = new List<ISectionAppender>() { new FiscalPreHeaderSectionAppender() };
            foreach (var decorator in preDecorators) decorator.Fill(header);

            header.Generate();

            var postDecorators = new List<ISectionAppender>() { new FiscalPostHeaderSectionAppender() };
            foreach (var decorator in postDecorators) decorator.Fill(header);
        }

        private void AddMenuItems(Order order, StringBuilder receipt)
        {
            var menuItems = new OrderReceiptMenuItems(order, receipt, ConfigurationProvider, IntlText, TerminalAttributes);
            menuItems.Generate();
        }

        private void AddSubtotal(Order order, StringBuilder receipt)
        {
            var subtotal = new OrderReceiptSubtotal(order, receipt, ConfigurationProvider, IntlText, TerminalAttributes, OrderCalculator);
            subtotal.Generate();
        }

        private void AddTenders(Order order, StringBuilder receipt)
        {
            var tender = new OrderReceiptTenders(order, receipt, ConfigurationProvider, IntlText, TerminalAttributes, OrderCalculator);

            // The pre list is empty, so only the post-tender appender runs around this section.
            var preDecorators = new List<ISectionAppender>();
            foreach (var decorator in preDecorators) decorator.Fill(tender);

            tender.Generate();

            var postDecorators = new List<ISectionAppender>() { new FiscalPostTenderSectionAppender() };
            foreach (var decorator in postDecorators) decorator.Fill(tender);
        }

        private void AddFooter(Order order, StringBuilder receipt)
        {
            var footer = new OrderReceiptFooter(order, receipt, ConfigurationProvider, IntlText, TerminalAttributes, OrderCalculator);

            var preDecorators = new List<ISectionAppender>() { new FiscalPreFooterSectionAppender() };
            foreach (var decorator in preDecorators) decorator.Fill(footer);
            footer.Generate();

            // The profit-center footer is appended after the footer and before the post appenders
            // run. Those appenders receive the footer section even though the profit-center text
            // is already in the buffer.
            var profitCenterFooter = new OrderReceiptProfitCenterFooter(order, receipt, ConfigurationProvider, IntlText, TerminalAttributes);
            profitCenterFooter.Generate();

            var postDecorators = new List<ISectionAppender>() { new FiscalPostFooterSectionAppender() };
            foreach (var decorator in postDecorators) decorator.Fill(footer);
        }
    }
}
