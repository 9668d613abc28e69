/*
 * Checks three conversions used by remotable objects: MessageFunctionType to and from
 * ServiceCommandId, an object to an XML string and back, and the enterprise culture strings held
 * by Context. The translator covers only some message types, and anything it does not cover maps
 * to Unknown in either direction.
 */
using System;
using System.Text;
using DalveRio.Common.TransactionProcessing;
using DalveRio.DomainLogic.Remotable;
using DalveRio.DomainObjects;
using DalveRio.DomainObjects.SMU;
using Xunit;

namespace DalveRio.Tests.DomainObjects
{
    public class RemotableTests
    {
        [Fact]
        public void MessageTypesTranslateBothWays()
        {
            Assert.Equal(ServiceCommandId.EmployeeClockIn, MessageTypeTranslator.MessageTypeToLSRID(MessageFunctionType.ClockIn));
            Assert.Equal(ServiceCommandId.Unknown, MessageTypeTranslator.MessageTypeToLSRID(MessageFunctionType.NoSale));
            Assert.Equal(MessageFunctionType.PayoutTips,
                MessageTypeTranslator.LSRIDToMessageType(MessageTypeTranslator.MessageTypeToLSRID(MessageFunctionType.PayoutTips)));
            // The reverse map does not cover every command id, so EmployeeClockOut reads back as
            // Unknown.
            Assert.Equal(MessageFunctionType.Unknown, MessageTypeTranslator.LSRIDToMessageType(ServiceCommandId.EmployeeClockOut));
        }

        [Fact]
        public void ObjectsRoundTripThroughXmlStrings()
        {
            var command = new SmuDeviceCommand
            {
                RecordId = Guid.NewGuid(), DeviceId = 4, Command = SMUCommand.SMU_CMD_POS_RELOAD, ExtraData = "42"
            };
            string xml = RemotableObjectSerializer.FormatObjToString(command, false);
            var read = (SmuDeviceCommand)RemotableObjectSerializer.ObjectFromXmlString(typeof(SmuDeviceCommand), xml);

            Assert.Equal(command.RecordId, read.RecordId);
            Assert.Equal(SMUCommand.SMU_CMD_POS_RELOAD, read.Command);
            // ExtraData travels as the string "42", and GetIntegerParameter parses it back to 42.
            Assert.Equal(42, read.GetIntegerParameter);
            // An unclosed root element fails to parse, and the serializer wraps the parser's error
            // as the inner exception of an ApplicationException.
            var error = Assert.Throws<ApplicationException>(() => RemotableObjectSerializer.ObjectFromXmlString(typeof(SmuDeviceCommand), "<SmuDeviceCommand>"));
            Assert.NotNull(error.InnerException);
        }

        [Fact]
        public void EnterpriseCultureReadsSafeAndPlainXmlAndFallsBackToEnUs()
        {
            const string xml = "<?xml version=\"1.0\"?><SerializableCultureInfoWrapper><Name>fr-FR</Name></SerializableCultureInfoWrapper>";
            // The date-time info is given as Base64 of the XML and the currency info as the XML
            // itself; Context reads both forms.
            var context = new Context { EnterpriseDateTimeInfo = Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)), EnterpriseCurrencyInfo = xml };

            Assert.Equal("fr-FR", context.EnterpriseDateTimeCulture.Name);
            // The ISO currency code follows from the fr-FR culture named in the currency XML.
            Assert.Equal("EUR", context.IsoCurrencyCode);
            // Text that is not XML cannot be read, so the number culture falls back to en-US.
            context.EnterpriseCurrencyInfo = "not xml";
            Assert.Equal("en-US", context.NumberCulterName);
        }
    }
}
