// Completes the first-commit D2Doc (D2Doc.cs) with what the decompiler lost of it: its
// constructors, the engine document it creates before the base constructor opens the file
// (NewDoc2D), and its overrides of BaseDoc (open, save, pick, plot...), over the engine's document
// NativeDoc2D.
using System.Collections.Generic;
using Commun.MyMath;
using GenericEngine;

namespace D2Engine
{
	public sealed unsafe partial class D2Doc
	{
		public D2Doc(string pathname) : base(pathname)
		{
		}

		public D2Doc() : base()
		{
		}

		// Set before the base constructor opens the file
		private static CMIAODoc2D* NewDoc2D()
		{
			return NativeDoc2D.Create();
		}

		private NativeDoc2D Native { get { return NativeDoc2D.FromNative(m_pDoc2D); } }

		protected override void DeleteCBaseDoc()
		{
			if (m_pDoc2D == null)
				return;
			NativeDoc2D.Delete(m_pDoc2D);
			m_pDoc2D = null;
		}

		protected override void CreateVisu()
		{
		}

		protected override void NewDocument()
		{
		}

		protected override bool OpenDocument()
		{
			Native.Open(Pathname);
			return true;
		}

		protected override void SaveDocument()
		{
			Native.Export(Pathname);
			Native.IsModified = false;
		}

		protected override void CloseDocument()
		{
		}

		protected override int CreateEltAsIs(BaseElementWrapper element, ref int label)
		{
			var source = ((D2ElementWrapper)element).pElement;
			if (source == null)
				return -1;
			label = Native.AddLabel(D2Native.CopyElement(source));
			return 0;
		}

		protected internal override List<ElementRef> PickProject(Box2D pickBox)
		{
			return Native.Pick(pickBox);
		}

		// The page is drawn as the screen is
		protected override void PlotProject(Box2D projectWindow, Box2D viewPort, Box2D printerPaper, bool rotate)
		{
			DrawProject(projectWindow, viewPort);
		}
	}
}
