/*
 * Tree control that keeps OnInit true while the base focus handling runs, so handlers checking the
 * flag ignore it.
 */
using Crownwood.DotNetMagic.Controls;

namespace Convertisseur.Forms
{
    internal class TreeCalques : TreeControl
    {
        public bool OnInit { get; set; } = false;
        
        
        protected override void OnGotFocus(System.EventArgs e)
        {
            // Raised before the base call so events fired during focus see it.
            OnInit = true;
            base.OnGotFocus(e);
            OnInit = false;
        }
    }
}
