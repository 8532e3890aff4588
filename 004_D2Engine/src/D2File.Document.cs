using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Commun.MyMath;
using Commun.MyDrawing;
using Commun.Various;

using GenericEngine;

namespace D2Engine
{
	/// <summary>
	/// Gestionnaire de fichiers 2D : les membres de BaseFile sur le document du moteur
	/// </summary>
	public sealed partial class D2File
	{
		#region accesseurs internes
		private unsafe NativeDoc2D Doc2D
		{
			get
			{
				return NativeDoc2D.FromNative(pDoc2D);
			}
		}
		#endregion

		#region implémentation BaseFile
		public override Boolean IsEmpty
		{
			get
			{
				Prolog();
				return Doc2D.LabelCount == 0;
			}
		}

		/// <summary>
		/// Labels in ascending order
		/// </summary>
		public override List<Int32> Labels
		{
			get
			{
				Prolog();
				return new List<Int32>(Doc2D.Labels);
			}
		}

		/// <summary>
		/// Adds the elements and the named layers of the file to this one.
		/// </summary>
		public override void Import(String pathname)
		{
			Prolog();
			var format = QuerrySupportedFormat(pathname);
			if (format != SupportedFormat.Native && format != SupportedFormat.Import && format != SupportedFormat.ImportExport)
			{
				throw new ArgumentException();
			}
			using (var source = new D2File(pathname))
			{
				source.AppendElementsTo(this);
				foreach (Int32 layer in source.GetNamedLayers())
				{
					EnableLayer(layer, source.GetLayerName(layer), source.IsLayerVisible(layer));
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Writes the file in the format of the extension; only .d2d is written.
		/// </summary>
		public override void Export(String pathname, SaveParams @params)
		{
			Prolog();
			if (@params == null)
			{
				throw new ArgumentNullException();
			}
			var format = QuerrySupportedFormat(pathname);
			if (format == SupportedFormat.Unsupported || format == SupportedFormat.Import)
			{
				throw new ArgumentException();
			}
			Doc2D.Export(pathname);
			GC.KeepAlive(this);
		}

		public override Boolean IsValidLabel(Int32 label)
		{
			Prolog();
			return Doc2D.IsValidLabel(label);
		}

		/// <summary>
		/// The first label above currentLabel, or 0 when there is none.
		/// </summary>
		public override Int32 GetNextValidLabel(Int32 currentLabel)
		{
			Prolog();
			foreach (Int32 label in Doc2D.Labels)
			{
				if (label > currentLabel)
				{
					return label;
				}
			}
			return 0;
		}

		public override unsafe Boolean IsValidElement(ElementRef elementRef)
		{
			Prolog();
			return elementRef != null && elementRef.IsValid && FindD2DElement(elementRef.Label, elementRef.NodeId) != null;
		}

		public override Boolean RemoveElement(ElementRef elementRef)
		{
			Prolog();
			if (elementRef == null)
			{
				throw new ArgumentNullException();
			}
			return Doc2D.RemoveElement(elementRef.Label, elementRef.NodeId);
		}

		protected override unsafe Boolean SubstituteElement(ElementRef elementRef, BaseElementWrapper sourceElement)
		{
			Prolog();
			return Doc2D.SubstituteElement(elementRef.Label, elementRef.NodeId, ((D2ElementWrapper)sourceElement).pElement);
		}

		/// <summary>
		/// The direct children of the element, in order.
		/// </summary>
		public override List<ElementRef> GetElementChildren(ElementRef elementRef)
		{
			Prolog();
			var element = FindElementAndCheck(elementRef.Label, elementRef.NodeId);
			var children = new List<ElementRef>();
			Int32 nodeCount = FindElementAndCheck(elementRef.Label).GetNodeCount();
			for (Int32 nodeId = elementRef.NodeId + 1; nodeId <= nodeCount; nodeId++)
			{
				if (FindElementAndCheck(elementRef.Label).FindParentId(nodeId) == elementRef.NodeId)
				{
					children.Add(new ElementRef(elementRef.Label, nodeId));
				}
			}
			GC.KeepAlive(this);
			return children;
		}

		public override void SetGParamInt(String name, Int32 value)
		{
			Prolog();
			Doc2D.m_GParams[name] = value;
		}

		public override Boolean GetGParamInt(String name, [Out] ValueType value)
		{
			Prolog();
			object stored;
			return Doc2D.m_GParams.TryGetValue(name, out stored) && stored is Int32;
		}

		public override void SetGParamDouble(String name, Double value)
		{
			Prolog();
			Doc2D.m_GParams[name] = value;
		}

		public override Boolean GetGParamDouble(String name, [Out] ValueType value)
		{
			Prolog();
			object stored;
			return Doc2D.m_GParams.TryGetValue(name, out stored) && stored is Double;
		}

		public override void SetGParamString(String name, String value)
		{
			Prolog();
			Doc2D.m_GParams[name] = value;
		}

		public override Boolean GetGParamString(String name, out String value)
		{
			Prolog();
			object stored;
			Boolean found = Doc2D.m_GParams.TryGetValue(name, out stored) && stored is String;
			value = found ? (String)stored : null;
			return found;
		}

		/// <summary>
		/// Copies the names and states of the layers.
		/// </summary>
		protected override void CopyLayersInfoTo(BaseFile<D2Specifics> target)
		{
			var targetDoc = ((D2File)target).Doc2D;
			for (Int32 layer = 0; layer <= GenericEngine.DefaultSettings.MaximumLayerIndex; layer++)
			{
				targetDoc.SetRawLayerState(layer, Doc2D.GetRawLayerState(layer));
				var name = Doc2D.GetLayerName(layer);
				if (name != null)
				{
					targetDoc.SetLayerName(layer, name);
				}
			}
		}
		#endregion

		#region	ajout d'éléments à un autre
		/// <summary>
		/// Appends the elements to the set of the label; returns the node of the first one.
		/// </summary>
		public unsafe ElementRef _AppendElementsTo(Int32 label, List<D2ElementStruct> element_params_list)
		{
			Prolog();
			var set = GetElementParams(new ElementRef(label)) as D2SetStruct;
			if (set == null || element_params_list == null)
			{
				throw new ArgumentException();
			}
			Int32 firstNode = GetNodeCount(label) + 1;
			set.Elements.AddRange(element_params_list);
			SubstituteElement(new ElementRef(label), set);
			GC.KeepAlive(this);
			return new ElementRef(label, firstNode);
		}
		#endregion

		#region fonctions auxiliaires de FindElement
		/// <summary>
		/// The element or node, or null when there is none.
		/// </summary>
		private unsafe tag_d2d_element* FindD2DElement(Int32 label, Int32 nodeId)
		{
			return Doc2D.FindElement(label, nodeId);
		}

		/// <summary>
		/// The box of every element; an empty document gives an empty box at the origin.
		/// </summary>
		private Box2D GetBoundingBox()
		{
			Prolog();
			Box2D box = null;
			foreach (Int32 label in Doc2D.Labels)
			{
				var elementBox = GetElementBoundingBox(new ElementRef(label));
				box = (box == null) ? elementBox : new Box2D(
					Math.Min(box.Min.X, elementBox.Min.X), Math.Min(box.Min.Y, elementBox.Min.Y),
					Math.Max(box.Max.X, elementBox.Max.X), Math.Max(box.Max.Y, elementBox.Max.Y));
			}
			return box ?? new Box2D(0, 0, 0, 0);
		}
		#endregion
	}
}
