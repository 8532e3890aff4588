// Stand-in for the native 2D drawing engine under D2Engine (part 004): NativeDoc2D, the engine's
// document behind its CMIAODoc2D: the labels (element records in unmanaged memory), the undo marks
// and the display parameters; it opens a .dxf (ASCII subset) or its own .d2d, refuses a .dwg, draws
// with GDI+ through the window and viewport and picks by geometry. NativeMethods are the engine's
// undo functions on a document.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Commun.MyDrawing;
using Commun.MyMath;
using GenericEngine;

namespace D2Engine
{
	internal sealed unsafe class NativeDoc2D
	{
		private static int M_NextDocId;
		private static readonly Dictionary<int, NativeDoc2D> M_Docs = new Dictionary<int, NativeDoc2D>();

		private CMIAODoc2D* m_pDoc2D;
		private SortedDictionary<int, IntPtr> m_Labels = new SortedDictionary<int, IntPtr>();
		private int m_NextLabel = 1;
		private List<SortedDictionary<int, IntPtr>> m_UndoMarks = new List<SortedDictionary<int, IntPtr>>();
		private List<SortedDictionary<int, IntPtr>> m_RedoMarks = new List<SortedDictionary<int, IntPtr>>();
		internal readonly Dictionary<string, object> m_GParams = new Dictionary<string, object>();

		internal static CMIAODoc2D* Create()
		{
			var doc = new NativeDoc2D();
			doc.m_pDoc2D = (CMIAODoc2D*)NativeDocMemory.AllocateDocument(sizeof(CMIAODoc2D));
			doc.m_pDoc2D->docId = ++M_NextDocId;
			lock (M_Docs)
				M_Docs[doc.m_pDoc2D->docId] = doc;
			return doc.m_pDoc2D;
		}

		internal static NativeDoc2D FromNative(CMIAODoc2D* pDoc2D)
		{
			NativeDoc2D doc;
			lock (M_Docs)
				if (pDoc2D != null && M_Docs.TryGetValue(pDoc2D->docId, out doc))
					return doc;
			throw new InvalidOperationException();
		}

		internal static void Delete(CMIAODoc2D* pDoc2D)
		{
			var doc = FromNative(pDoc2D);
			FreeAll(doc.m_Labels);
			ClearMarks(doc.m_UndoMarks);
			ClearMarks(doc.m_RedoMarks);
			lock (M_Docs)
				M_Docs.Remove(pDoc2D->docId);
			pDoc2D->m_D2DMIAOView.active_view.Set(null);
			NativeDocMemory.FreeDocument((CBaseDoc*)pDoc2D);
			doc.m_pDoc2D = null;
		}

		internal bool IsModified
		{
			set { m_pDoc2D->modified = value ? 1 : 0; }
		}

		// .dxf and .d2d are read; a .dwg is refused
		internal void Open(string pathname)
		{
			string extension = Path.GetExtension(pathname).ToLowerInvariant();
			if (extension == ".dxf")
				DxfReader.Read(this, pathname);
			else if (extension == ".d2d")
				D2dFormat.Read(this, pathname);
			else if (extension == ".dwg")
				throw new NotSupportedException("Le format DWG n'est pas lu par ce moteur 2D : enregistrez le dessin en DXF.");
			else
				throw new NotSupportedException(string.Format("Format de fichier non reconnu : '{0}'", extension));
			IsModified = false;
		}

		internal void Export(string pathname)
		{
			if (string.Compare(Path.GetExtension(pathname), ".d2d", true) != 0)
				throw new NotSupportedException(string.Format("Export non pris en charge : '{0}'", Path.GetExtension(pathname)));
			D2dFormat.Write(this, pathname);
		}

		// Takes the record; returns its new label
		internal int AddLabel(tag_d2d_element* element)
		{
			int label = m_NextLabel++;
			element->label = label;
			D2Native.UpdateNodeCounts(element);
			m_Labels[label] = (IntPtr)element;
			IsModified = true;
			return label;
		}

		internal void Clear()
		{
			FreeAll(m_Labels);
			IsModified = true;
		}

		internal IEnumerable<int> Labels { get { return m_Labels.Keys; } }

		internal int LabelCount { get { return m_Labels.Count; } }

		internal bool IsValidLabel(int label)
		{
			return m_Labels.ContainsKey(label);
		}

		internal tag_d2d_element* FindElement(int label, int nodeId)
		{
			IntPtr element;
			if (!m_Labels.TryGetValue(label, out element))
				return null;
			D2Native.UpdateNodeCounts((tag_d2d_element*)element);
			return D2Native.FindNode((tag_d2d_element*)element, nodeId);
		}

		// Removes the label, or the node from its parent's list
		internal bool RemoveElement(int label, int nodeId)
		{
			IntPtr element;
			if (!m_Labels.TryGetValue(label, out element))
				return false;
			var root = (tag_d2d_element*)element;
			if (nodeId == 1)
			{
				D2Native.FreeElement(root);
				m_Labels.Remove(label);
				IsModified = true;
				return true;
			}
			D2Native.UpdateNodeCounts(root);
			int parentId = D2Native.FindParentId(root, nodeId);
			var node = D2Native.FindNode(root, nodeId);
			var parent = parentId > 0 ? D2Native.FindNode(root, parentId) : null;
			var list = parent != null ? D2Native.GetList(parent) : null;
			if (list == null || node == null)
				return false;
			int n = list->n_element, k = 0;
			var items = list->items;
			D2Native.SetListCount(list, n - 1);
			for (int i = 0; i < n; i++)
			{
				var item = (tag_d2d_element*)(items + i);
				if (item == node)
					D2Native.FreeContents(item);
				else
					list->items[k++] = items[i];
			}
			D2Native.Free(items);
			D2Native.UpdateNodeCounts(root);
			IsModified = true;
			return true;
		}

		// Replaces the label or node by a copy of the source
		internal bool SubstituteElement(int label, int nodeId, tag_d2d_element* source)
		{
			var node = FindElement(label, nodeId);
			if (node == null)
				return false;
			D2Native.FreeContents(node);
			D2Native.CopyContents(node, source);
			node->label = label;
			D2Native.UpdateNodeCounts((tag_d2d_element*)m_Labels[label]);
			IsModified = true;
			return true;
		}

		#region undo
		internal int UndoCount { get { return m_UndoMarks.Count; } }

		internal int RedoCount { get { return m_RedoMarks.Count; } }

		internal void Mark()
		{
			m_UndoMarks.Add(Snapshot(m_Labels));
			ClearMarks(m_RedoMarks);
		}

		internal void Undo()
		{
			if (m_UndoMarks.Count == 0)
				return;
			m_RedoMarks.Add(Snapshot(m_Labels));
			Restore(m_UndoMarks);
		}

		internal void Redo()
		{
			if (m_RedoMarks.Count == 0)
				return;
			m_UndoMarks.Add(Snapshot(m_Labels));
			Restore(m_RedoMarks);
		}

		internal void ClearUndo()
		{
			ClearMarks(m_UndoMarks);
			ClearMarks(m_RedoMarks);
		}

		private void Restore(List<SortedDictionary<int, IntPtr>> marks)
		{
			FreeAll(m_Labels);
			m_Labels = marks[marks.Count - 1];
			marks.RemoveAt(marks.Count - 1);
			IsModified = true;
		}

		private static SortedDictionary<int, IntPtr> Snapshot(SortedDictionary<int, IntPtr> labels)
		{
			var copy = new SortedDictionary<int, IntPtr>();
			foreach (var pair in labels)
				copy[pair.Key] = (IntPtr)D2Native.CopyElement((tag_d2d_element*)pair.Value);
			return copy;
		}

		private static void ClearMarks(List<SortedDictionary<int, IntPtr>> marks)
		{
			foreach (var mark in marks)
				FreeAll(mark);
			marks.Clear();
		}

		private static void FreeAll(SortedDictionary<int, IntPtr> labels)
		{
			foreach (var element in labels.Values)
				D2Native.FreeElement((tag_d2d_element*)element);
			labels.Clear();
		}
		#endregion

		#region calques
		private tag_project2dcontext* Context { get { return &m_pDoc2D->m_Project2Dcontext; } }

		// 0 hidden, 1 visible, 2 blended; an element without layer is shown
		internal int LayerState(int layer)
		{
			if (layer < 0 || layer >= 1292)
				return 1;
			var context = Context;
			return context->project2dmode == 2 ? context->smart_curves_layer_display_state[layer] : context->draw_layer_state[layer];
		}

		internal void SetLayerName(int layer, string name)
		{
			NativeDocMemory.SetLayerName(Context->draw_layer_name, layer, name);
			Context->drawing_layer_in_use[layer] = 1;
		}

		internal string GetLayerName(int layer)
		{
			return NativeDocMemory.GetLayerName(Context->draw_layer_name, layer);
		}

		internal int GetRawLayerState(int layer)
		{
			return Context->draw_layer_state[layer];
		}

		internal void SetRawLayerState(int layer, int state)
		{
			Context->draw_layer_state[layer] = state;
		}

		internal static int ElementLayer(tag_d2d_element* element)
		{
			int layer;
			return D2Native.GetAttribute(element, (int)DocAttributesModel.AttributeId.Layer, out layer) ? layer : -1;
		}
		#endregion

		#region rendu et sélection
		internal List<ElementRef> Pick(Box2D pickBox)
		{
			var result = new List<ElementRef>();
			foreach (var pair in m_Labels)
			{
				var element = (tag_d2d_element*)pair.Value;
				if (LayerState(ElementLayer(element)) == 0)
					continue;
				if (Hits(element, pickBox))
					result.Add(new ElementRef(pair.Key));
			}
			return result;
		}

		// Drawn inside the box, or (areas, texts, images) covering its centre
		private static bool Hits(tag_d2d_element* element, Box2D box)
		{
			double xmin = box.Min.X, ymin = box.Min.Y, xmax = box.Max.X, ymax = box.Max.Y;
			var prims = D2Native.Primitives(element);
			switch (D2Native.TypeOf(element))
			{
				case D2ElementType.Area:
				case D2ElementType.Text:
				case D2ElementType.TrueType:
				case D2ElementType.Image:
					if (Contains(prims, (xmin + xmax) * 0.5, (ymin + ymax) * 0.5))
						return true;
					break;
			}
			foreach (var s in Segments(prims))
				if (SegmentMeetsBox(s[0], s[1], s[2], s[3], xmin, ymin, xmax, ymax))
					return true;
			return false;
		}

		// The straight pieces (x0, y0, x1, y1) of the outline drawn by the prims, arcs cut in ArcSegments
		private static IEnumerable<double[]> Segments(List<D2Prim> prims)
		{
			foreach (var prim in prims)
			{
				int steps = prim.IsArc ? D2Native.ArcSegments : 1;
				double px, py;
				prim.PointAt(0, out px, out py);
				for (int k = 1; k <= steps; k++)
				{
					double x, y;
					prim.PointAt((double)k / steps, out x, out y);
					yield return new[] { px, py, x, y };
					px = x;
					py = y;
				}
			}
		}

		// Even-odd test of the point against the outline drawn by the pieces
		private static bool Contains(List<D2Prim> prims, double x, double y)
		{
			bool inside = false;
			foreach (var s in Segments(prims))
				if ((s[1] > y) != (s[3] > y) && x < s[0] + (y - s[1]) * (s[2] - s[0]) / (s[3] - s[1]))
					inside = !inside;
			return inside;
		}

		// Liang-Barsky clipping of the segment by the box
		private static bool SegmentMeetsBox(double x0, double y0, double x1, double y1, double xmin, double ymin, double xmax, double ymax)
		{
			double t0 = 0, t1 = 1, dx = x1 - x0, dy = y1 - y0;
			double[] p = { -dx, dx, -dy, dy };
			double[] q = { x0 - xmin, xmax - x0, y0 - ymin, ymax - y0 };
			for (int i = 0; i < 4; i++)
			{
				if (p[i] == 0)
				{
					if (q[i] < 0)
						return false;
				}
				else
				{
					double r = q[i] / p[i];
					if (p[i] < 0)
						t0 = Math.Max(t0, r);
					else
						t1 = Math.Min(t1, r);
					if (t0 > t1)
						return false;
				}
			}
			return true;
		}

		// Through the window and viewport last set
		internal void Draw(Graphics graphics)
		{
			var viewport = m_pDoc2D->viewport;
			var window = new Box2D(m_pDoc2D->window.xmin, m_pDoc2D->window.ymin, m_pDoc2D->window.xmax, m_pDoc2D->window.ymax);
			var zoom = new UserZoom(new RectangleF((float)viewport.xmin, (float)viewport.ymin,
				(float)(viewport.xmax - viewport.xmin), (float)(viewport.ymax - viewport.ymin)), UserRectF.FromBox2D(window), false);
			var format = new DocAttributesFormat { Color = (DocColorFormat)m_pDoc2D->eng_spec.attrib_format.Color, LineWidth = (DocLineWidthFormat)m_pDoc2D->eng_spec.attrib_format.LineWidth };
			foreach (var pair in m_Labels)
			{
				var element = (tag_d2d_element*)pair.Value;
				int state = LayerState(ElementLayer(element));
				if (state == 0)
					continue;
				D2Renderer.Draw(graphics, zoom, element, format, state == 2 ? GenericEngine.DefaultSettings.BlendedLayersAlpha : 1.0);
			}
		}
		#endregion
	}

	// Undo functions of the engine on a document
	internal static unsafe class NativeMethods
	{
		internal static int D2Dactionmarkundocount(CMIAODoc2D* pDoc2D) { return NativeDoc2D.FromNative(pDoc2D).UndoCount; }

		internal static int D2Dactionmarkredocount(CMIAODoc2D* pDoc2D) { return NativeDoc2D.FromNative(pDoc2D).RedoCount; }

		internal static void D2Dactionmark(CMIAODoc2D* pDoc2D) { NativeDoc2D.FromNative(pDoc2D).Mark(); }

		internal static void D2Dactionundo(CMIAODoc2D* pDoc2D, bool toMark) { NativeDoc2D.FromNative(pDoc2D).Undo(); }

		internal static void D2Dactionredo(CMIAODoc2D* pDoc2D) { NativeDoc2D.FromNative(pDoc2D).Redo(); }

		internal static void D2Dactionclear(CMIAODoc2D* pDoc2D) { NativeDoc2D.FromNative(pDoc2D).ClearUndo(); }
	}
}
