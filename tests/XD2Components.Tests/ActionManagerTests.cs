using System.IO;
using System.Windows.Forms;
using Commun.BrareDor.XmlControls;
using Xunit;

namespace XD2Components.Tests
{
	public class ActionManagerTests
	{
		[Fact]
		public void BlocsDeProprietes_AppliquesSelonLaCible()
		{
			string strDossier = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(strDossier);
			File.WriteAllText(Path.Combine(strDossier, "actions.xml"),
				"<ActionList><Action id=\"Ouvrir\" ids=\"OUVRIR\">" +
				"<Properties target=\"All\" Checked=\"true\"/>" +
				"<Properties target=\"Menu\" Text=\"Menu seulement\"/>" +
				"</Action></ActionList>");
			// The programs' string table is in their entry assembly; the test host has none.
			Commun.ResourceLoader.DefaultResourceAssembly = typeof(ActionManagerTests).Assembly;
			ActionManager gestionnaire = new ActionManager();
			gestionnaire.Load(strDossier, "actions.xml");
			Directory.Delete(strDossier, true);

			ToolStripButton bouton = new ToolStripButton();
			Assert.True(gestionnaire.ApplyActionToObject("Ouvrir", bouton, ActionTargetType.ToolBar, (object)null));
			// The All block reaches the toolbar button, the Menu block does not; the toolbar
			// title is IDS_T_OUVRIR without its '&'.
			Assert.True(bouton.Checked);
			Assert.Equal("Ouvrir projet", bouton.Text);
			Assert.Equal("Ouvrir", bouton.Tag);
		}
	}
}
