using System;
using App.Events.Core;
using App.Events.Shutdown;
using SOLDAFEN;
using Xunit;

namespace Timelapse.Tests
{
    public class SdkLabelTests
    {
        [Theory]
        [InlineData(typeof(EDSDK.EdsTv), "T1_125", "1/125")]
        [InlineData(typeof(EDSDK.EdsTv), "T0s3", "0\"3")]
        [InlineData(typeof(EDSDK.EdsTv), "T1_10_1_2", "1/10")]
        [InlineData(typeof(EDSDK.EdsTv), "Bulb", "Bulb")]
        [InlineData(typeof(EDSDK.EdsAv), "f5_6", "f5.6")]
        [InlineData(typeof(EDSDK.EdsISO), "ISO_100", "100")]
        [InlineData(typeof(EDSDK.EdsExposureCompensation), "M1_2_3", "-1 2/3")]
        [InlineData(typeof(EDSDK.EdsExposureCompensation), "M1_3", "- 1/3")]
        [InlineData(typeof(EDSDK.EdsExposureCompensation), "P1_3", "1/3")]
        [InlineData(typeof(EDSDK.EdsExposureCompensation), "P2", "2")]
        [InlineData(typeof(EDSDK.EdsImageQuality), "M1J", "M1J")]
        [InlineData(null, "T1_125", "T1_125")]
        public void Names_become_labels_and_labels_stay_as_they_are(Type type, string name, string label)
        {
            Assert.Equal(label, PropertyContext.LabelOf(type, name));
            Assert.Equal(label, PropertyContext.LabelOf(type, label));
        }

        [Theory]
        [InlineData(typeof(EDSDK.EdsTv), "1/125", 0.008)]
        [InlineData(typeof(EDSDK.EdsTv), "T0s3", 0.3)]
        [InlineData(typeof(EDSDK.EdsAv), "f5.6", 5.6)]
        [InlineData(typeof(EDSDK.EdsISO), "ISO_1600", 1600.0)]
        [InlineData(typeof(EDSDK.EdsExposureCompensation), "-1 2/3", -5.0 / 3)]
        [InlineData(typeof(EDSDK.EdsExposureCompensation), "- 1/3", -1.0 / 3)]
        [InlineData(typeof(EDSDK.EdsExposureCompensation), "Zero", 0.0)]
        [InlineData(typeof(EDSDK.EdsTv), "Bulb", -1.0)]
        public void Labels_and_names_give_their_number_or_the_default(Type type, string nameOrLabel, double value)
        {
            Assert.Equal(value, PropertyContext.ValueOf(type, nameOrLabel, -1.0), 6);
        }

        [Fact]
        public void Value_tables_accept_any_type_and_undefined_values()
        {
            var sdk = new PropertyContext();
            Assert.Empty(sdk.GetEnumMap(null));
            Assert.Empty(sdk.GetEnumMap(typeof(EDSDK.EdsPoint)));
            Assert.Null(sdk.GetEnumName(null, 1));
            Assert.Null(sdk.GetEnumName(typeof(EDSDK.EdsFocusInfo), 1));
            Assert.Null(sdk.GetEnumName(typeof(EDSDK.EdsTv), 0x01));
            Assert.Equal("T1_125", sdk.GetEnumName(typeof(EDSDK.EdsTv), 0x70));
            Assert.Equal("Unknown", sdk.GetEnumName(typeof(EDSDK.EdsAEMode), -1));
            Assert.Equal(-1, sdk.GetEnumMap(typeof(EDSDK.EdsAEMode))["Unknown"]);
            Assert.Equal(0xFD, sdk.GetEnumMap(typeof(EDSDK.EdsExposureCompensation))["M1_3"]);
        }

        [Fact]
        public void A_facade_lists_the_image_qualities_of_its_own_EDSDK()
        {
            PropertyContext sdk = new PropertyContext(), facade = new EdsSdkWrapper();
            const int smallJpeg = 0x0E13FF0F;
            Assert.Equal("S1JF", sdk.GetEnumName(typeof(EDSDK.EdsImageQuality), smallJpeg));
            Assert.Null(facade.GetEnumName(typeof(EDSDK.EdsImageQuality), smallJpeg));
            Assert.True(sdk.GetEnumMap(typeof(EDSDK.EdsImageQuality)).ContainsKey("S1JF"));
            Assert.False(facade.GetEnumMap(typeof(EDSDK.EdsImageQuality)).ContainsKey("S1JF"));
            Assert.Equal("LJF", facade.GetEnumName(typeof(EDSDK.EdsImageQuality1Dx), 0x0013FF0F));
            Assert.Null(facade.GetEnumName(typeof(EDSDK.EdsImageQuality1Dx), 0x1013FF0F));
        }

        [Fact]
        public void A_camera_property_shows_and_scales_its_value_by_label()
        {
            var tv = new CameraProperty(new PropertyContext(), EDSDK.PropID_Tv, false, false, true, typeof(EDSDK.EdsTv));
            tv.IntValue = 0x70;
            Assert.Equal("1/125", tv.StrValue);
            Assert.Equal(0.008, tv.ToDouble(), 6);
            tv.IntValue = 0x0C;
            Assert.Equal("Bulb", tv.StrValue);
            tv.IntValue = 0x01;
            Assert.Equal("1 (undefined)", tv.StrValue);
        }
    }
}
