/*
 * Turns a set of order items into a kitchen job holding a printer schedule, a video schedule, or
 * both, depending on two terminal options. Build reads those options, creates only the enabled
 * schedules and hands them to FillSchedules. FillSchedules copies the order's header fields once,
 * then walks the items, adding item, package-start, modifier and special-instruction entries to
 * whichever schedules exist. Item and modifier lookups go through the configuration provider, and
 * an unknown item or modifier throws, abandoning the job. Video entries share one running index,
 * so their order follows the walk through items and their details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Terminal.Transactions.Kitchen;
using OrderDeliveryInfo = DalveRio.Pos.Terminal.Transactions.Kitchen.OrderDeliveryInfo;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.OrderLogic.Kitchen
{
    /// <summary>
    /// KitchenScheduledJobBuilder is a mechanism to build <see cref="KitchenOrderJob"/> to send to the printer subscriber
    /// </summary>
    public class KitchenScheduledJobBuilder
    {
        /// <summary>
        /// Source of every terminal option and configuration lookup used here; each call passes the
        /// caller's terminal attributes, so results depend on the terminal being served.
        /// </summary>
        private readonly ITerminalConfigurationProvider _configurationProvider;

        /// <summary>
        /// Constructor for KitchenScheduleJobBuilder
        /// </summary>
        /// <param name="configurationProvider">an ITerminalConfigurationProvider</param>
        public KitchenScheduledJobBuilder(ITerminalConfigurationProvider configurationProvider)
        {
            _configurationProvider = configurationProvider;
        }


        /// <summary>
        /// Determines whether the terminal has an option status enabled for sending to kitchen printers
        /// </summary>
        /// <param name="terminalAttributes">a set of terminal attributes describing the current terminal</param>
        /// <returns>true if printers are enabled for kitchen purposes, false otherwise</returns>
        public bool DoSendToKitchenPrinters(TerminalInstanceAttributes terminalAttributes)
        {
            // Returns the option value for the given terminal; Build uses a true result here to
            // decide whether a print schedule is created.
            return _configurationProvider.GetTerminalOption(
                terminalAttributes,
                (int)TerminalOptionValue.SendOrdersToKitchenPrinters); // 152
        }


        /// <summary>
        /// Determines whether the terminal has an option status enabled for sending to kitchen video
        /// </summary>
        /// <param name="terminalAttributes">a set of terminal attributes describing the current terminal</param>
        /// <returns>true if kitchen video is enabled, false otherwise</returns>
        public bool DoSendToKitchenVideo(TerminalInstanceAttributes terminalAttributes)
        {
            // Returns the value of the option read here unchanged; Build treats a true result as
            // the signal to create a video schedule, so the two outputs are decided independently
            // and any combination is possible.
            return _configurationProvider.GetTerminalOption(
                terminalAttributes,
                (int)TerminalOptionValue.DoNotSendToVideo); // 147
        }


        /// <summary>
        /// Builds a <see cref="KitchenOrderJob"/> to be sent to the printer subscriber
        /// </summary>
        /// <param name="terminalAttributes">a set of basic attributes describing the terminal</param>
        /// <param name="order">an <see cref="Order"/> containing all Orders</param>
        /// <param name="itemsToFire">A list of <see cref="OrderItem"/> that represent the items to be print on the printSchedule</param>
        /// <param name="kitchenPrintHeaderItems">An optional list of <see cref="PrintItem"/> to be printed at the top of the kitchen order</param>
        /// <param name="kitchenPrintFooterItems">An optional list of <see cref="PrintItem"/> to be printed at the bottom of the kitchen order</param>
        /// <returns>a <see cref="KitchenOrderJob"/> for the items enabled for kitchen printing</returns>
        public KitchenOrderJob Build(
            TerminalInstanceAttributes terminalAttributes, Order order,
            List<OrderItem> itemsToFire,
            IEnumerable<PrintItem> kitchenPrintHeaderItems = null, IEnumerable<PrintItem> kitchenPrintFooterItems = null)
        {
            // Both options are read before any other work, so a terminal with neither enabled gets
            // no job and no item lookups are made.
            var doSendToKitchenPrinters = DoSendToKitchenPrinters(terminalAttributes);
            var doSendToKitchenVideo = DoSendToKitchenVideo(terminalAttributes);

            // Callers must handle a null result, which means neither kitchen output is enabled and
            // nothing was built.
            if (!doSendToKitchenPrinters && !doSendToKitchenVideo)
                return null;

            // Build the job
            var kitchenOrderJob = new KitchenOrderJob();
            // A schedule left null marks that output as disabled; FillSchedules checks each
            // schedule for null rather than reading the options again.
            if (doSendToKitchenPrinters)
                kitchenOrderJob.PrintSchedule = new PrintSchedule();
            if (doSendToKitchenVideo)
                kitchenOrderJob.VideoSchedule = new VideoSchedule();

            // The schedules are the objects already attached to the job, so FillSchedules fills
            // them in place; a disabled output arrives as null.
            FillSchedules(terminalAttributes, order, itemsToFire, kitchenOrderJob.PrintSchedule,
                kitchenOrderJob.VideoSchedule,
                kitchenPrintHeaderItems, kitchenPrintFooterItems);

            // When itemsToFire is null or empty, the job still carries header data and any header
            // and footer print lines.
            return kitchenOrderJob;
        }

        private void FillSchedules(
            TerminalInstanceAttributes terminalAttributes, Order order,
            List<OrderItem> itemsToFire,
            PrintSchedule printSchedule, VideoSchedule videoSchedule,
            IEnumerable<PrintItem> kitchenPrintHeaderItems = null, IEnumerable<PrintItem> kitchenPrintFooterItems = null)
        {
            // A null list is treated as empty so the item loop is skipped while header data and
            // footer lines are still produced.
            if(itemsToFire == null)
                itemsToFire = new List<OrderItem>(0);

            // Shared counter for video Index values; it advances once per video item and once per
            // video modifier or instruction detail, so an item with two modifiers takes 1, its
            // modifiers 2 and 3, and the next item 4. It never advances when there is no video
            // schedule.
            int displayOrder = 1;

            // The first server's name is used for both outputs; the order must have at least one
            // server, otherwise indexing throws before any schedule is filled.
            var sServerName = order.Servers[0].Name;
            // Check type and profit center names are resolved once and shared by both schedules;
            // an id with no configured match yields a null name rather than an error.
            var sCheckTypeName = _configurationProvider.GetCheckTypes(terminalAttributes)
                .FirstOrDefault(c => c.Id == order.CheckTypeId)?.Name;
            var sProfitCenterName = _configurationProvider
                .GetProfitCenters(terminalAttributes)
                .FirstOrDefault(p => p.ProfitCenterId == order.ProfitCenterId)?.Name;
            // Kitchen departments are loaded only when a video schedule exists, because only video
            // items carry a department name.
            var lsKitchenDepartments = (List<KitchenDepartment>)null;

            // Delivery and guest details are each copied into one instance, and that same instance
            // is attached to both print and video data, so a change made through one is seen by
            // the other.
            OrderDeliveryInfo orderDeliveryInfo = null;
            CustomerInformation customerInfo = null;

            if (order.DeliveryInfo != null)
            {
                orderDeliveryInfo = new OrderDeliveryInfo
                {
                    Address = order.DeliveryInfo.Address,
                    Phone = order.DeliveryInfo.Phone,
                    PickUpTime = order.DeliveryInfo.PickUpTime,
                    PostalCode = order.DeliveryInfo.PostalCode,
                    Type = order.DeliveryInfo.Type,
                    Cutlery = order.DeliveryInfo.Cutlery
                };
            }
            if (order.GuestInfo != null)
            {
                customerInfo = new CustomerInformation
                {
                    Name = order.GuestInfo.Name,
                    Phone = order.GuestInfo.Phone
                };
            }

            // Build print schedule
            if (printSchedule != null)
            {
                // Print jobs are marked to run immediately, and retrying follows the terminal's
                // failed-print retry option.
                printSchedule.IsRunNow = true;
                printSchedule.Retry = _configurationProvider.GetTerminalOption(terminalAttributes,
                    (int)TerminalOptionValue.RetryFailedPrints);

                // The print data and its list are set up before the items so that header items
                // land first, ahead of every item line and of the footer lines added after the
                // loop.
                var printData = new PrintData();
                printSchedule.Data = printData;
                
                printSchedule.Data.PrintItems = new List<PrintItem>();
                if(kitchenPrintHeaderItems != null)
                    printSchedule.Data.PrintItems.AddRange(kitchenPrintHeaderItems);

                // Check number and order number both carry the order's number.
                printData.CheckNumber = order.OrderNumber;
                printData.OrderNumber = order.OrderNumber;
                printData.TableName = order.Table;
                printData.ServerId = order.ServerId;
                printData.ServerName = sServerName;
                printData.MealPeriodId = order.MealPeriodId;
                // The meal period name is looked up only for printing; it is null when the order's
                // meal period id is not configured.
                printData.MealPeriod= _configurationProvider.GetMealPeriods(terminalAttributes)
                    .FirstOrDefault(m => m.Id == order.MealPeriodId)?.Name;
                printData.CheckTypeId = order.CheckTypeId;
                printData.CheckType = sCheckTypeName;
                printData.ProfitCenterId = order.ProfitCenterId;
                printData.ProfitCenter = sProfitCenterName;
                printData.CoverCount = (int)order.CoverCount;
                // The format gives abbreviated weekday and month names, an unpadded day, 24-hour
                // time and a four-digit year; no format provider is passed, so the names follow
                // the current culture.
                printData.Time = order.OpenDateTime.ToString("ddd MMM d HH:mm:ss yyyy");
                printData.TerminalId = order.OpenTerminalId;

                if (orderDeliveryInfo != null)
                    printData.DeliveryInfo = orderDeliveryInfo;

                if (customerInfo != null)
                    printData.CustomerInfo = customerInfo;

                printData.EndLine = "*** END OF ORDER ***";
            }

            // Build video schedule
            if (videoSchedule != null)
            {
                // Video uses the same failed-print retry option as the printer schedule.
                videoSchedule.IsRunNow = true;
                videoSchedule.Retry = _configurationProvider
                    .GetTerminalOption(terminalAttributes, (Int32)TerminalOptionValue.RetryFailedPrints);

                VideoData videoData = new VideoData();
                videoSchedule.Data = videoData;

                // Set up the header ticket
                videoData.CheckNumber = order.OrderNumber;
                videoData.OrderNumber = order.OrderNumber;
                videoData.TerminalId = order.OpenTerminalId;
                videoData.CheckTypeId = order.CheckTypeId;
                videoData.CoverCount = (int)order.CoverCount;
                videoData.EmployeeId = order.ServerId;
                videoData.OpenDateTime = order.OpenDateTime;
                videoData.ProfitCenterId = order.ProfitCenterId;
                // Refund orders are flagged as not new; IsClosed and IsCheckVoided come from the
                // order status, while IsVoided comes from the order's own void flag.
                videoData.IsNew = !order.IsRefund;
                videoData.IsClosed = order.Status == OrderStatus.Closed;
                videoData.IsVoided = order.IsVoid;
                videoData.IsCheckVoided = order.Status == OrderStatus.Void;
                videoData.IsTraining = order.IsTrainingMode;
                videoData.IsKioskRegRequest = false;
                // This builder never adds video packages; package grouping appears only as
                // package-start lines on the print schedule.
                videoData.Packages = new List<VideoPackage>(0);

                if (orderDeliveryInfo != null)
                    videoData.DeliveryInfo = orderDeliveryInfo;
                if (customerInfo != null)
                    videoData.CustomerInfo = customerInfo;

                videoData.TableName = order.Table;
                videoData.EmployeeName = sServerName;
                videoData.CheckTypeName = sCheckTypeName;
                videoData.ProfitCenterName = sProfitCenterName;

                videoSchedule.Data.Items = new List<VideoItem>();
                // Materialised once so each item's department lookup scans the same list instead
                // of querying the provider again.
                lsKitchenDepartments = _configurationProvider.GetKitchenDepartments(terminalAttributes).ToList();
            }

            // Add all the items and modifiers on the order to the carousel tickets
            foreach (var orderItem in itemsToFire)
            {
                // Get the item from the config
                var itemCfg = _configurationProvider.GetItemById(terminalAttributes, orderItem.Id);
                // A single unknown item id aborts the whole build with a ConfigurationException,
                // so the partly filled job never reaches the caller.
                if (itemCfg == null)
                    throw new ConfigurationException(
                        (int)IgTerminalMessages.MSG_ERROR_CODE_CONFIG_XPATH_FAILED,
                        $"Item ID [{orderItem.Id}] could not be found.  Unable to create kitchen job.");

                // Get item price as decimal
                var itemPrice = orderItem
                    .PriceNet
                    .PenniesToDecimal(terminalAttributes.CurrencyDivisor);
                // Stays null when there is no video schedule; the modifier and instruction loops
                // only use it after confirming a video schedule exists.
                VideoItem videoItem = null;

                // Video item
                if (videoSchedule != null)
                {
                    // The item takes the next shared index before its details do. Details is
                    // pre-sized for all modifiers and instructions, although modifiers not flagged
                    // to print with the item are skipped. Weighted items show the formatted weight
                    // instead of the configured video label, and the department name is null when
                    // the configured department is not among the loaded kitchen departments.
                    videoItem = new VideoItem
                    {
                        Id = orderItem.Id,
                        Quantity = orderItem.Quantity,
                        Index = displayOrder++,
                        UnitPrice = itemPrice,
                        CourseNum = orderItem.CourseId,
                        SeatNum = orderItem.SeatId,
                        Details = new List<VideoItemDetail>(orderItem.Modifiers.Count + orderItem.SpecialInstructions.Count),
                        Text = orderItem.IsWeightedItem
                            ? string.Format("Weight = {0}", GetWeightedItemText(terminalAttributes, orderItem))
                            : itemCfg.VideoLabel,
                        CookTimeSeconds = (int)itemCfg.VideoCooktime,
                        KvDepartmentId = itemCfg.VideoDepartment,
                        KvDepartmentName = lsKitchenDepartments
                            .FirstOrDefault(d => d.Id == itemCfg.VideoDepartment)?.Name,
                        KvItemCategoryId = itemCfg.VideoCategory
                    };

                    videoSchedule.Data.Items.Add(videoItem);
                }


                // PrintItem
                if (printSchedule != null)
                {
                    // Each packaged item emits its own package-start line carrying the package id
                    // but the item's kitchen label, quantity and price, so several items in one
                    // package each get a start line.
                    if (orderItem.IsInPackage)
                    {
                        // The item is in a package so print the start package item first.
                        var startPackageItem = new PrintItem(
                            KpItemType.Package,
                            orderItem.Package.Id,
                            itemCfg.KitchenPrinterLabel
                        )
                        {
                            IsInPackage = orderItem.IsInPackage,
                            Quantity = orderItem.Quantity,
                            Price = itemPrice,
                            IsVoided = orderItem.IsVoid,
                            IsPriority = false,
                            IsOpenItem = false,
                            ProductClassId = orderItem.ProductClassId,
                            SeatId = (byte)orderItem.SeatId,
                            CourseId = (byte)orderItem.CourseId,
                            UsePrinterIds = false,
                            PrinterIds = new List<int>(0)
                        };
                        printSchedule.Data.PrintItems.Add(startPackageItem);
                    }

                    // Add the item to the printSchedule
                    var printItem = new PrintItem(
                        KpItemType.Item,
                        orderItem.Id,
                        itemCfg.KitchenPrinterLabel
                    )
                    {
                        IsInPackage = orderItem.IsInPackage,
                        Quantity = orderItem.Quantity,
                        Price = itemPrice,
                        IsVoided = orderItem.IsVoid,
                        IsPriority = false,
                        IsOpenItem = false,
                        ProductClassId = orderItem.ProductClassId,
                        SeatId = (byte)orderItem.SeatId,
                        CourseId = (byte)orderItem.CourseId,
                        UsePrinterIds = false,
                        PrinterIds = new List<int>(0)
                    };
                    // SeatId and CourseId are narrowed to byte; in the default unchecked context a
                    // value above 255 keeps only its low eight bits, so 256 would print as 0.
                    printSchedule.Data.PrintItems.Add(printItem);
                }

                // Building the mod detail array
                foreach (var modifier in orderItem.Modifiers)
                {
                    // Get the modifier from the config
                    var modCfg = _configurationProvider.GetModifierById(terminalAttributes, modifier.Id);
                    // An unknown modifier aborts the build just like an unknown item, even when
                    // that modifier would not have been printed.
                    if (modCfg == null)
                        throw new ConfigurationException(
                            (int)IgTerminalMessages.MSG_ERROR_CODE_CONFIG_XPATH_FAILED,
                            $"Modifier ID [{modifier.Id}] could not be found.  Unable to create kitchen job.");

                    // Is the item supposed to print with the item? If not just swallow it.
                    if (!modCfg.KpPrintWithItem) 
                        continue;

                    // Get modifier price as decimal
                    var modPrice = modifier
                        .PriceNet
                        .PenniesToDecimal(terminalAttributes.CurrencyDivisor);

                    // Print - add to printSchedule
                    VideoItemDetail videoModDetail;
                    // Modifier print lines take the parent item's package flag, product class,
                    // seat and course, plus the modifier's own id, text, quantity, price and void
                    // flag, and they directly follow their item's line.
                    if (printSchedule != null)
                    {
                        // Add the modifier to the printSchedule
                        var printModItem = new PrintItem(
                            KpItemType.Modifier,
                            modifier.Id,
                            modCfg.KitchentPrinterText
                        )
                        {
                            IsInPackage = orderItem.IsInPackage,
                            Quantity = modifier.Quantity,
                            Price = modPrice,
                            IsVoided = modifier.IsVoid,
                            IsPriority = false,
                            IsOpenItem = false,
                            ProductClassId = orderItem.ProductClassId,
                            SeatId = (byte)orderItem.SeatId,
                            CourseId = (byte)orderItem.CourseId,
                            UsePrinterIds = false,
                            PrinterIds = new List<int>(0)
                        };

                        printSchedule.Data.PrintItems.Add(printModItem);
                    }

                    // Without a video schedule the loop moves on here; otherwise videoItem is the
                    // entry created for this same item earlier in the iteration.
                    if (videoSchedule == null) 
                        continue;

                    // Add the detail
                    videoModDetail = new VideoItemDetail(
                        VideoItemDetailType.Modifier,
                        modifier.Id,
                        modCfg.KitchenVideoText)
                    {
                        Index = displayOrder++,
                        UnitPrice = modPrice,
                        Quantity = modifier.Quantity,
                        IsVoided = modifier.IsVoid
                    };
                    // Video details use the modifier's video text while print lines use its
                    // printer text, so the two outputs can show different wording.
                    videoItem.Details.Add(videoModDetail);
                }

                // Building SI
                foreach (var specialInstruction in orderItem.SpecialInstructions)
                {
                    // Special instructions are neither looked up in configuration nor filtered, so
                    // each one reaches every enabled schedule.
                    VideoItemDetail videoModDetail;
                    // Instruction print lines set only course, void flag, quantity and open-item
                    // flag; seat, price, product class and printer fields are not assigned here.
                    if (printSchedule != null)
                    {
                        // Add the item to the carousel ticket
                        var printSIItem = new PrintItem(
                            KpItemType.SpecialInstruction,
                            specialInstruction.Id,
                            specialInstruction.Text
                        )
                        {
                            CourseId = (byte)orderItem.CourseId,
                            IsVoided = specialInstruction.IsVoid,
                            Quantity = specialInstruction.Quantity,
                            IsOpenItem = false
                        };

                        printSchedule.Data.PrintItems.Add(printSIItem);
                    }

                    // Add the detail
                    if (videoSchedule == null)
                        continue;

                    // Instruction details take the next shared index after this item's modifier
                    // details and carry no price.
                    videoModDetail = new VideoItemDetail(
                        VideoItemDetailType.SpecialInstruction,
                        specialInstruction.Id,
                        specialInstruction.Text)
                    {
                        Index = displayOrder++,
                        IsVoided = specialInstruction.IsVoid,
                        Quantity = specialInstruction.Quantity
                    };

                    videoItem.Details.Add(videoModDetail);
                }
            }
            // Build the print footer
            if (printSchedule != null && kitchenPrintFooterItems != null)
                printSchedule.Data.PrintItems.AddRange(kitchenPrintFooterItems);
        }

        /// <summary>
        /// The weight is shown with three decimals when detailed weight units are enabled and two
        /// otherwise, so 0.5 becomes "0.500" or "0.50"; the decimal separator follows the current
        /// culture.
        /// </summary>
        private string GetWeightedItemText(TerminalInstanceAttributes terminalAttributes, OrderItem orderItem)
        {
           return _configurationProvider.GetTerminalOption(
                terminalAttributes,
                (int)TerminalOptionValue.UseDetailedWeightUnits) /* Use detailed weight units. */
                ? orderItem.CalculateWeight().ToString("F3")
                : orderItem.CalculateWeight().ToString("F2");
        }
    }
}
