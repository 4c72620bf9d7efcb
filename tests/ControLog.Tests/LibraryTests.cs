/*
 * Unit tests of the library types with no form involved: the humidity engine on two-pressure
 * inputs, device reply parsing by DeviceToken, and DataItem unit conversion.
 */
using System;
using DeviceInterfaceLibrary;
using GeneratorInterfaceLibrary;
using HumidityEngineLibrary;
using Xunit;

namespace ControLog.Tests
{
    public class HumidityEngineTests
    {
        [Fact]
        public void TwoPressureRatioGivesHumidityAtTheTestChamber()
        {
            Temperature t = new Temperature(20.0, Temperature.Unit.C);
            // Both stages are at 20 °C, and the pressure ratio is 200 kPa to 100 kPa, so saturated
            // vapour at the higher pressure comes out near 50 %RH at the lower one. At 20 °C, 50 %
            // gives a dew point between 9 and 10 °C.
            HumidityEngine engine = HumidityEngine.CreateGivenTwoTemperatureTwoPressure(
                t, new Pressure(200.0, Pressure.Unit.kPa), t, new Pressure(100.0, Pressure.Unit.kPa), 1.0);

            Assert.InRange(engine.GetPercentRelativeHumidity().Value(), 49.0, 51.0);
            Assert.InRange(engine.GetTd().Value(Temperature.Unit.C), 9.0, 10.0);
        }

        [Fact]
        public void EqualTemperaturesAndPressuresAreSaturated()
        {
            Temperature t = new Temperature(25.0, Temperature.Unit.C);
            Pressure p = new Pressure(101.325, Pressure.Unit.kPa);
            // With the same temperature and pressure at both stages, the result is saturation: 100
            // % and a dew point equal to the temperature, both to 6 places.
            HumidityEngine engine = HumidityEngine.CreateGivenTwoTemperatureTwoPressure(t, p, t, p, 1.0);

            Assert.Equal(100.0, engine.GetPercentRelativeHumidity().Value(), 6);
            Assert.Equal(25.0, engine.GetTd().Value(Temperature.Unit.C), 6);
        }
    }

    public class DeviceTokenTests
    {
        private static DeviceCommand Command(string delimiter)
        {
            // A command with only its delimiter set; the identified-reply tests pass "".
            DeviceCommand command = new DeviceCommand();
            command.EncodedDelimiter = delimiter;
            return command;
        }

        [Fact]
        public void DelimitedReplyGivesTheIndexedField()
        {
            // Field 1 of a comma-split reply is the second value, 45.6; the trailing CR LF does
            // not stop the parse.
            DeviceToken token = new DeviceToken(Command(","), 1, "", new DataItemDictionary(), "T", DataItem.Type.Temperature, "°C");
            DataItem item;

            Assert.True(token.TryParse("12.3,45.6\r\n", out item));
            Assert.Equal(45.6, item.TemperatureValue().Value(Temperature.Unit.C), 9);
        }

        [Fact]
        public void ReplyWithoutTheIdentifierIsRefused()
        {
            DeviceToken token = new DeviceToken(Command(""), 0, "T=", "XXNN.N", new DataItemDictionary(), "T", DataItem.Type.Double, "");
            DataItem item;

            // "P=12.5" lacks the "T=" identifier, so TryParse returns false and the item is null.
            Assert.False(token.TryParse("P=12.5", out item));
            Assert.Null(item);
            // A short reply behind a line break is not identified either (it used to throw).
            Assert.False(token.TryParse("\r\nT", out item));
            Assert.True(token.TryParse("T=12.5", out item));
            Assert.Equal(12.5, item.DoubleValue(), 9);
        }

        [Fact]
        public void ReplyShorterThanTheSyntaxGivesAnInvalidItem()
        {
            DeviceToken token = new DeviceToken(Command(""), 0, "XXXXNN.N", new DataItemDictionary(), "T", DataItem.Type.Double, "");
            DataItem item;

            // A reply shorter than the syntax still returns true, but the item is marked invalid.
            Assert.True(token.TryParse("ab", out item));
            Assert.False(item.Valid);
        }

        [Fact]
        public void DictionaryPhraseBecomesItsMeaning()
        {
            DataItemDictionary dictionary = new DataItemDictionary();
            // "ON" maps to 1.0, so field 0 of "ON,3" parses as 1.0.
            dictionary.Add("ON", 1.0, "On");
            DeviceToken token = new DeviceToken(Command(","), 0, "", dictionary, "Pump", DataItem.Type.Double, "");
            DataItem item;

            Assert.True(token.TryParse("ON,3", out item));
            Assert.Equal(1.0, item.DoubleValue());
        }
    }

    public class DataItemTests
    {
        [Fact]
        public void ValuesConvertBetweenUnits()
        {
            // 68 °F is 20 °C, 1 psia is 6.894757 kPa (to 5 places) and 60 l/h is 1 l/m.
            Assert.Equal(20.0, DataItem.GetValue(new DataItem("T", DataItem.Type.Temperature, 68.0, "°F"), "°C"), 9);
            Assert.Equal(6.894757, DataItem.GetValue(new DataItem("P", DataItem.Type.Pressure, 1.0, "psia"), "kPa"), 5);
            Assert.Equal(1.0, DataItem.GetValue(new DataItem("F", DataItem.Type.FlowRate, 60.0, "l/h"), "l/m"), 9);
        }

        [Fact]
        public void UnknownUnitIsRefused()
        {
            // The constructor throws for a unit text it does not know.
            Assert.Throws<ArgumentException>(() => new DataItem("T", DataItem.Type.Temperature, 1.0, "degrees"));
        }
    }
}
