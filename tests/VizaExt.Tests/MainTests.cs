/*
 * Checks VizaExt.Main's number helpers: conversions from the current units set on the bridge to
 * metres and degrees, and parsing and bounding of typed text in a French culture. Each test sets
 * its own units or culture. Dispose restores the culture and sets the units back to METRE and
 * DEGRE for the next test.
 */
using System;
using System.Globalization;
using System.Threading;
using VizaLien;
using Xunit;

namespace VizaExt.Tests
{
    public class MainTests : IDisposable
    {
        private readonly VizaPont m_pont = new VizaPont();
        private readonly CultureInfo m_cultureAvant = Thread.CurrentThread.CurrentCulture;

        public MainTests()
        {
            VizaExt.Main.PontTalteNex = m_pont;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = m_cultureAvant;
            m_pont.SetUniteCourante(VizaPont.enumUnite.METRE, VizaPont.enumUnite.DEGRE, false);
        }

        [Fact]
        public void UniteCouranteVersDefaut_ConvertsFromTheUnitsOfTheOptions()
        {
            m_pont.SetUniteCourante(VizaPont.enumUnite.CENTIMETRE, VizaPont.enumUnite.GRADE, false);

            // In centimetres and grades, 250 cm gives 2.5 m, 25000 cm² gives 2.5 m², 1e6 cm³ gives
            // 1 m³, and 100 grades give 90 degrees.
            Assert.Equal(2.5, VizaExt.Main.UniteCouranteVersDefaut(250, VizaPont.enumTypeUnite.LONGUEUR), 9);
            Assert.Equal(2.5, VizaExt.Main.UniteCouranteVersDefaut(25000, VizaPont.enumTypeUnite.SURFACE), 9);
            Assert.Equal(1.0, VizaExt.Main.UniteCouranteVersDefaut(1e6, VizaPont.enumTypeUnite.VOLUME), 9);
            Assert.Equal(90, VizaExt.Main.UniteCouranteVersDefaut(100, VizaPont.enumTypeUnite.ANGLE), 9);

            m_pont.SetUniteCourante(VizaPont.enumUnite.PIED, VizaPont.enumUnite.RADIAN, false);

            // In feet and radians, 10 ft × 0.3048 = 3.048 m, and π rad gives 180 degrees.
            Assert.Equal(3.048, VizaExt.Main.UniteCouranteVersDefaut(10, VizaPont.enumTypeUnite.LONGUEUR), 6);
            Assert.Equal(180, VizaExt.Main.UniteCouranteVersDefaut(Math.PI, VizaPont.enumTypeUnite.ANGLE), 6);
        }

        [Fact]
        public void DonnerEtLimiter_AcceptACommaOrAPoint()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");

            // Under fr-FR, both "3.5" and "3,5" give 3.5, and text that is not a number gives 0.
            Assert.Equal(3.5, VizaExt.Main.DonnerDouble("3.5"));
            Assert.Equal(3.5, VizaExt.Main.DonnerDouble("3,5"));
            Assert.Equal(2.25m, VizaExt.Main.DonnerDecimal("2.25"));
            Assert.Equal(0, VizaExt.Main.DonnerDouble("trois"));
            // Fraction digits are cut, not rounded; a value out of its bounds gives the default.
            Assert.Equal(12.34, VizaExt.Main.LimiterDouble("12.3456", 0, 1, 100, 1, 2, 0, -1));
            Assert.Equal(12.34m, VizaExt.Main.LimiterDecimal("12,3456", 0, 1, 100, 1, 2, 0, -1m));
            // 100.5 lies above the upper bound 100, so the default -1 is returned.
            Assert.Equal(-1, VizaExt.Main.LimiterDouble("100,5", 0, 1, 100, 1, 2, 0, -1));
        }
    }
}
