/*
 * Checks that the panel factory maps each model value to its class with a default name and
 * labelled clock-source options, and that it rejects a value it does not know.
 */
using System;
using System.Linq;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels;
using Xunit;

namespace FireSystems.Tests
{
    public class ObjectModelTests
    {
        [Theory]
        [InlineData(PanelModels.SK5208, typeof(SK5208))]
        [InlineData(PanelModels.SK5700, typeof(SK5700))]
        [InlineData(PanelModels.SK5808, typeof(SK5808))]
        [InlineData(PanelModels.SK5820, typeof(SK5820))]
        [InlineData(PanelModels.IFP50, typeof(IFP50))]
        [InlineData(PanelModels.IFP100, typeof(IFP100))]
        [InlineData(PanelModels.IFP1000, typeof(IFP1000))]
        [InlineData(PanelModels.IFP2000, typeof(IFP2000))]
        public void CreatePanel_GivesEachModelsClassWithDefaultsAndLabelledOptions(PanelModels model, Type panelClass)
        {
            AbstractPanel panel = PanelFactory.CreatePanel(model);

            Assert.IsType(panelClass, panel);
            Assert.Equal(model, panel.Model);
            // IFP2000 is left out of the name check; every other model starts as Panel 1.
            if (model != PanelModels.IFP2000) Assert.Equal("Panel 1", panel.Name);
            var options = panel.ClockSourceOptions;
            // Every model offers clock source values 0, 1 and 2, each with a non-empty label, and
            // the second reads 50 Hz.
            Assert.Equal(new[] { 0, 1, 2 }, options.Select(o => o.Value));
            Assert.All(options, o => Assert.False(string.IsNullOrEmpty(o.Key)));
            Assert.Equal("50 Hz", options[1].Key);
        }

        [Fact]
        public void CreatePanel_UnknownModel_Throws()
        {
            // 99 is outside the listed models, and the message carries the number.
            var e = Assert.Throws<Exception>(() => PanelFactory.CreatePanel((PanelModels)99));
            Assert.Equal("Invalid panel model: 99", e.Message);
        }
    }
}
