/*
 * Checks that UpdateItem's static helpers drive Telerik ribbon elements: a toggle button's check
 * state, enabled flag and visibility, where hiding gives Collapsed. A plain button has no check
 * state, so Check is reported as not implemented and is ignored, while a null element is rejected
 * with ArgumentNullException.
 */
using System;
using Commun.XD2Components.Graphic;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

namespace XD2Components.Tests
{
	public class UpdateItemTests
	{
		[Fact]
		public void BoutonBasculeDuRuban_CocheActiveEtMasque()
		{
			RadToggleButtonElement bouton = new RadToggleButtonElement();
			UpdateItem.Check(bouton, true);
			Assert.Equal(ToggleState.On, bouton.ToggleState);
			Assert.True(UpdateItem.IsCheck(bouton));

			UpdateItem.Enable(bouton, false);
			Assert.False(bouton.Enabled);
			Assert.False(UpdateItem.IsEnable(bouton));

			UpdateItem.Visible(bouton, false);
			Assert.Equal(ElementVisibility.Collapsed, bouton.Visibility);
		}

		[Fact]
		public void ObjetSansEtatCoche_RienNEstCocheEtNullRefuse()
		{
			RadButtonElement bouton = new RadButtonElement();
			Assert.False(UpdateItem.CheckIsImplemented(bouton));
			UpdateItem.Check(bouton, true);
			Assert.False(UpdateItem.IsCheck(bouton));
			Assert.True(UpdateItem.EnableIsImplemented(bouton));
			Assert.Throws<ArgumentNullException>(() => UpdateItem.Enable(null, true));
		}
	}
}
