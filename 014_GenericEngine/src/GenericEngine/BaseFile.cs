/*
 * Wraps a native engine document (a BaseDoc reached through m_Doc) and exposes its labels,
 * elements, layers, display, printing and persistence to managed callers. An element is addressed
 * by a label plus a node id, where node 1 is the label's main element. BaseFile<> is abstract and
 * generic: engine-specific work goes through abstract members and the
 * Specifics<_Specifics>.Instance factory. Most public members first call Prolog to reject a
 * disposed instance, then touch native memory, then call GC.KeepAlive(this). Per-label managed
 * data in m_LabelsData is kept in step with the document on remove, clear, save, undo marks and
 * copy, and layer state lives in native arrays chosen by the current 2D projection mode.
 */
namespace GenericEngine {
    using Interop = System.Runtime.InteropServices;    using IO = System.IO;    using Drawing = System.Drawing;    using Imaging = System.Drawing.Imaging;
    using MyDrawing = Commun.MyDrawing;    using MyMath = Commun.MyMath;    using Various = Commun.Various;
    using System;
    using System.Collections.Generic;    

    
    public abstract partial class BaseFile<_Specifics> : DisplayableFile, IDisposable where _Specifics : IEngineSpecifics {
      #region Enum SupportedFormat
      /// <summary>
      /// Format capabilities that a concrete file type reports from QuerrySupportedFormat for a
      /// given filename.
      /// </summary>
      protected enum SupportedFormat {
        Native, Import, Export, ImportExport, Unsupported };
      #endregion      // Enum SupportedFormat
      #region Internal data
      /// <summary>
      /// When project2dcontext.project2dmode equals this value, every layer method reads and writes
      /// the smart_curves_* arrays; for any other mode it uses the draw_* arrays.
      /// </summary>
      private const int project2dmode_smart_curves = 2;

      /// <summary>
      /// Set once by InternalDispose; Prolog and ThrowIfDisposed throw after it is set, and a
      /// second InternalDispose call does nothing.
      /// </summary>
      private bool m_IsDisposed;
      /// <summary>
      /// Owns the native document and is disposed by InternalDispose and then set to null; every
      /// unsafe member dereferences its pDocument pointer.
      /// </summary>
      private BaseDoc m_Doc;
      /// <summary>
      /// The display this document is drawn in; at most one at a time, set by AttachTo and cleared
      /// by DetachAll, InternalDispose or IsAttached when the display is found disposed.
      /// </summary>
      private Display m_Display;
      /// <summary>
      /// Managed data attached to labels, saved to a separate archive beside the document file; its
      /// IsValid flag gates each save, delete, remove and clear of that data.
      /// </summary>
      private readonly LabelsData m_LabelsData;
      #endregion      // Internal data
      #region Properties
      public abstract bool IsEmpty {
        [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
        get;
      }
      public abstract List<int> Labels {
        get;
      }
      public bool IsDisposed {
        [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
        get {
          return m_IsDisposed;
        }
      }
      /// <summary>
      /// Reflects the native document's own modified flag; changes made only to m_LabelsData are
      /// not consulted here.
      /// </summary>
      public bool IsModified {
        get {
          Prolog();
          return m_Doc.IsModified;
        }
      }
      public string Pathname {
        get {
          Prolog();
          var output = m_Doc.Pathname;
          // Keeps this instance reachable until the native document has been used, so the
          // finalizer cannot run Dispose(false) and release m_Doc while a call on it is still in
          // progress; the same pattern follows most native accesses below.
          GC.KeepAlive(this);
          return output;
        }
        set {
          Prolog();
          m_Doc.Pathname = value;
          GC.KeepAlive(this);
        }
      }
      /// <summary>
      /// Clears m_Display the first time it is read after the display has been disposed, so a
      /// disposed display reports as detached.
      /// </summary>
      public override bool IsAttached {
        [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
        get {
          if (m_Display != null && m_Display.IsDisposed) {
            m_Display = null;
          }
          return m_Display != null;
        }
      }
      /// <summary>
      /// The type of the per-label data objects, passed straight through to m_LabelsData.
      /// </summary>
      public Type LabelsDataType {
        get {
          Prolog();
          var output = m_LabelsData.DataType;
          GC.KeepAlive(this);
          return output;
        }
        set {
          Prolog();
          m_LabelsData.DataType = value;
          GC.KeepAlive(this);
        }
      }
      /// <summary>
      /// Extra types that m_LabelsData is given along with LabelsDataType.
      /// </summary>
      public Type[] LabelsDataTypeDependencies {
        get {
          Prolog();
          var output = m_LabelsData.DataTypeDependencies;
          GC.KeepAlive(this);
          return output;
        }
        set {
          Prolog();
          m_LabelsData.DataTypeDependencies = value;
          GC.KeepAlive(this);
        }
      }
      public SerializationFormat LabelsDataSerializationFormat {
        get {
          Prolog();
          var output = m_LabelsData.DataSerializationFormat;
          GC.KeepAlive(this);
          return output;
        }
        set {
          Prolog();
          m_LabelsData.DataSerializationFormat = value;
          GC.KeepAlive(this);
        }
      }
      /// <summary>
      /// Built on each read from the native engine settings reached through the document pointer,
      /// so it reflects any change made to those settings since the last read.
      /// </summary>
      public unsafe DocSettings DocSettings {
        get {
          var output = GenericEngine.DocSettings.CreateFromProjectSettings(&m_Doc.pDocument->eng_spec);
          GC.KeepAlive(this);
          return output;
        }
      }
      /// <summary>
      /// Built on each read from the attribute format inside the native engine settings; element
      /// wrappers and element conversions below are created with this format.
      /// </summary>
      public unsafe DocAttributesFormat AttributesFormat {
        get {
          var output = DocAttributesFormat.CreateFromAttributesFormat(&m_Doc.pDocument->eng_spec.attrib_format);
          GC.KeepAlive(this);
          return output;
        }
      }
      /// <summary>
      /// Valid means not yet disposed; the native document is not inspected.
      /// </summary>
      internal override bool IsValid {
        [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
        get {
          return !m_IsDisposed;
        }
      }
      protected BaseDoc Document {
        get {
          return m_Doc;
        }
      }
      #endregion      // Properties
      #region Constructors / Destructor
      /// <summary>
      /// Opens the file in the engine's document; a missing or unreadable file throws.
      /// </summary>
      protected BaseFile(
        string pathname) {
        // Labels data exists from construction on, even for a document that has no file yet.
        m_LabelsData = new LabelsData();
        m_Doc = Specifics<_Specifics>.Instance.CreateBaseDoc(pathname);
      }

      /// <summary>
      /// Creates a document with no file behind it; Clone relies on a public parameterless
      /// constructor in the concrete type, since it builds the copy with Activator.CreateInstance.
      /// </summary>
      protected BaseFile() {
        m_LabelsData = new LabelsData();
        m_Doc = Specifics<_Specifics>.Instance.CreateBaseDoc();
      }

      /// <summary>
      /// Explicit disposal: runs the managed path and suppresses the finalizer so Dispose(false) is
      /// not run again later.
      /// </summary>
      public void
      Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
      }

      protected virtual void
      Dispose(
        [Interop::MarshalAs(Interop::UnmanagedType.U1)] bool disposing) {
        // Only the managed path detaches the display; both paths dispose the native document
        // through InternalDispose.
        if (disposing) {
          GC.SuppressFinalize(this);
          InternalDispose(true);
        } else {
          InternalDispose(false);
        }
      }

      /// <summary>
      /// Finalizer path: releases the native document when the instance was never disposed
      /// explicitly.
      /// </summary>
      ~BaseFile() {
        Dispose(false);
      }
      #endregion
      #region Methods
      /// <summary>
      /// Writes the native document to Pathname, then, when labels data is in use, writes it to the
      /// archive whose path is derived from that same Pathname.
      /// </summary>
      public void
      Save() {
        Prolog();
        m_Doc.Serialize();
        if (m_LabelsData.IsValid) {
          m_LabelsData.Serialize(GetDataArchivePathname());
        }
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Because the archive path is derived from Pathname, setting it first sends both the
      /// document and its labels data archive to the new location.
      /// </summary>
      public void
      SaveAs(
        string pathname) {
        Prolog();
        m_Doc.Pathname = pathname;
        GC.KeepAlive(this);

        Save();
      }

      /// <summary>
      /// Exports with default SaveParams through the abstract overload.
      /// </summary>
      public void
      Export(
        string pathname) {
        Export(pathname, new SaveParams());
      }

      /// <summary>
      /// Deletes the document file at Pathname and, when labels data is in use, its archive; a file
      /// that is already absent is skipped rather than treated as an error.
      /// </summary>
      public void 
      CleanupFiles() {
        Prolog();
        var pathname = Pathname;
        if (IO::File.Exists(pathname)) {
          IO::File.Delete(pathname);
        }
        if (m_LabelsData.IsValid) {
          pathname = GetDataArchivePathname();
          if (IO::File.Exists(pathname)) {
            IO::File.Delete(pathname);
          }
        }
        GC.KeepAlive(this);
      }

      public abstract void
      Import(
        string pathname);

      public abstract void
      Export(
        string pathname,
        SaveParams @params);

      protected abstract SupportedFormat
      QuerrySupportedFormat(
        string filename);

      /// <summary>
      /// Only one display at a time: a second attach without DetachAll throws
      /// InvalidOperationException, and a null display throws ArgumentNullException. The document
      /// is handed to the display's view, which draws it.
      /// </summary>
      public override void
      AttachTo(
        Display display) {
        Prolog();
        if (m_Display != null) {
          throw new InvalidOperationException();
        }
        if (display == null) {
          throw new ArgumentNullException();
        }
        m_Display = display;
        var document = m_Doc;
        display.View.AttachDocument(document);
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Forgets the display reference only; the view that received the document in AttachTo is not
      /// told.
      /// </summary>
      public override void
      DetachAll() {
        Prolog();
        m_Display = null;
      }

      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public abstract bool
      IsValidLabel(
        int label);

      /// <summary>
      /// Label walks start from 0; GetNextValidLabel returns a positive label while one remains,
      /// and each loop below ends on a non-positive result.
      /// </summary>
      public int
      GetFirstValidLabel() {
        return GetNextValidLabel(0);
      }

      public abstract int
      GetNextValidLabel(
        int currentLabel);

      /// <summary>
      /// Converts the parameters to a native element with the document's current attribute format,
      /// creates a new label from it and disposes the temporary wrapper on exit; a creation
      /// failure, reported by CreateLabel as 0, throws InvalidOperationException.
      /// </summary>
      public int 
      AddElement(
        BaseElementStruct elementParams) {
        Prolog();
        var attributesFormat = AttributesFormat;
        using (var wrapper = elementParams.ToElement(attributesFormat)) {
          var element = wrapper.Element;
          int label = CreateLabel(element);
          if (label <= 0) {
            throw new InvalidOperationException();
          }
          GC.KeepAlive(this);
          return label;
        }
      }

      /// <summary>
      /// Same as the overload above, but sets the element's layer before creation; the label
      /// returned by CreateLabel is passed back as is.
      /// </summary>
      public int
      AddElement(
        BaseElementStruct elementParams,
        int layer) {
        Prolog();
        var attributesFormat = AttributesFormat;
        using (var wrapper = elementParams.ToElement(attributesFormat)) {
          wrapper.Element.Layer = layer;
          var element = wrapper.Element;
          int label = CreateLabel(element);
          GC.KeepAlive(this);
          return label;
        }
      }

      /// <summary>
      /// Creates a label from the element in the document. Returns the label, or 0 on failure.
      /// </summary>
      protected int
      CreateLabel(
        BaseElementWrapper element) {
        // The native call returns 0 on success and writes the new label through the ref argument;
        // any other return is mapped to 0.
        int label = 0;
        int output = (m_Doc.CreateElement(element, ref label) == 0) ? label : 0;
        GC.KeepAlive(this);
        return output;
      }

      /// <summary>
      /// Removes the whole label and the data attached to it.
      /// </summary>
      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public bool
      RemoveLabel(
        int label) {
        // CheckLabel throws ArgumentException for a label that IsValidLabel rejects, before
        // anything is removed.
        Prolog();
        CheckLabel(label);
        // An ElementRef built from the label alone addresses the whole label, so all its nodes go
        // with it.
        bool output = RemoveElement(new ElementRef(label));
        // The label's data is removed even when RemoveElement reports failure.
        if (m_LabelsData.IsValid) {
          m_LabelsData.RemoveLabelData(label);
        }
        GC.KeepAlive(this);
        return output;
      }

      /// <summary>
      /// Removes every label and its data.
      /// </summary>
      public void
      Clear() {
        Prolog();
        m_Doc.Clear();
        if (m_LabelsData.IsValid) {
          m_LabelsData.Clear();
        }
        GC.KeepAlive(this);
      }

      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public bool
      IsSelected(
        int label) {
        Prolog();
        CheckLabel(label);
        return m_Doc.IsSelected(label);
      }

      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public abstract bool
      IsValidElement(
        ElementRef elementRef);

      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public abstract bool
      RemoveElement(
        ElementRef elementRef);

      /// <summary>
      /// Returns true only when every non-null reference was removed; null entries are skipped and
      /// a null list throws ArgumentNullException.
      /// </summary>
      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public bool
      RemoveElements(
        List<ElementRef> elementRefs) {
        Prolog();
        if (elementRefs == null) {
          throw new ArgumentNullException();
        }
        // Works on a sorted copy, so the caller's list keeps its order and contents.
        var sortedElementRefs = new List<ElementRef>(elementRefs.Count);
        sortedElementRefs.AddRange(elementRefs);
        sortedElementRefs.Sort();
        var output = false;
        // Walks the sorted copy from its last entry to its first, so references are removed in
        // descending order under ElementRef's own comparison.
        for (int i = sortedElementRefs.Count-1; i >= 0; i--) {
          var elementRef = sortedElementRefs[i];
          if (elementRef != null) {
            // Output records whether any removal failed; the loop still tries every remaining
            // reference after a failure.
            output =  !RemoveElement(elementRef) || output;
          }
        }

        return output ? false : true;
      }

      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      protected abstract bool
      SubstituteElement(
        ElementRef elementRef,
        BaseElementWrapper sourceElement);

      /// <summary>
      /// Replaces the element at elementRef with one built from the parameters; a missing target
      /// throws ArgumentException and null parameters throw ArgumentNullException.
      /// </summary>
      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public bool
      SubstituteElement(
        ElementRef elementRef,
        BaseElementStruct sourceElementParams) {
        Prolog();
        if (sourceElementParams == null) {
          throw new ArgumentNullException();
        }
        var attributesFormat = this.AttributesFormat;
        using (var wrapper = sourceElementParams.ToElement(attributesFormat)) {
          var element = FindElementAndCheck(elementRef.Label, elementRef.NodeId);
          GC.KeepAlive(this);
          // The replacement takes the existing element's layer, so substitution never moves an
          // element to another layer.
          wrapper.Element.Layer = element.Layer;
          var sourceElement = wrapper.Element;
          bool ret = SubstituteElement(elementRef, sourceElement);
          GC.KeepAlive(this);
          return ret;
        }
      }

      public abstract MyDrawing::UserRectF
      GetProjectedBoundingBox();

      /// <summary>
      /// Reads the element at elementRef and converts it to a parameter struct through the
      /// engine-specific factory; a missing element throws ArgumentException.
      /// </summary>
      public BaseElementStruct
      GetElementParams(
        ElementRef elementRef) {
        Prolog();
        var element = FindElementAndCheck(elementRef.Label, elementRef.NodeId);
        GC.KeepAlive(this);
        var elementStruct = Specifics<_Specifics>.Instance.CreateElementStruct(element);
        GC.KeepAlive(this);
        return elementStruct;
      }

      // Pour chaque élément d'un label, on vérifie, en partant de l'élément principal, si
      // les paramètres sont identiques.
      public ElementRef
      FindElementDuplicate(
        int label,
        BaseElementStruct elementParams) {
        Prolog();
        if (elementParams == null) {
          throw new ArgumentNullException();
        }
        // Node 1 supplies the node count; nodes are then compared from 1 upward, and the first
        // node whose parameters equal elementParams is returned, or null when none match.
        var mainElement = FindElementAndCheck(label);
        var element = Specifics<_Specifics>.Instance.CreateElementWrapper(AttributesFormat);
        GC.KeepAlive(this);
        ElementRef ret = null;
        int n = mainElement.GetNodeCount();
        for (int i = 1; i <= n; i++) {
          if (FindElement(label, i, element)) {
            var elementStruct = Specifics<_Specifics>.Instance.CreateElementStruct(element);
            if (elementParams.Equals(elementStruct)) {
              ret = new ElementRef(label, i);
              break;
            }
          } else {
            // A node id within the count that cannot be read is treated as an invalid label and
            // throws.
            throw new ArgumentException();
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      /// <summary>
      /// Copies only the main element (node 1) of each label into target as a new label; target's
      /// existing labels are kept, and no labels data or layer info is copied.
      /// </summary>
      public void
      AppendElementsTo(
        BaseFile<_Specifics> target) {
        Prolog();
        if (target == null) {
          throw new ArgumentNullException();
        }
        // A disposed target is rejected before anything is read from this document.
        if (target.m_IsDisposed) {
          throw new ArgumentException();
        }
        var element = Specifics<_Specifics>.Instance.CreateElementWrapper(AttributesFormat);
        GC.KeepAlive(this);
        int labelCopy = 0;
        int label = GetNextValidLabel(0);
        if (label > 0) {
          do {
            if (!FindElement(label, 1, element)) {
              throw new ArgumentException();
            }
            // The native call reports success with 0; labelCopy receives each new label and is
            // then passed again to the next creation.
            bool created = target.m_Doc.CreateElement(element, ref labelCopy) == 0;
            Various::Traceur.Assert(created);
            label = GetNextValidLabel(label);
          } while (label > 0);
        }
      }
      #region Méthodes élément
      #region Méthodes de lecture (recherche d'élément)
      protected abstract BaseElementWrapper
      FindElement(
        int label,
        int nodeId);

      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      protected abstract bool
      FindElement(
        int label,
        int nodeId,
        BaseElementWrapper outElement);

      /// <summary>
      /// Creates a wrapper with the current attribute format, fills it from the node and throws
      /// ArgumentException when the node is not found; the overloads without nodeId use node 1, the
      /// label's main element.
      /// </summary>
      protected BaseElementWrapper
      FindElementAndCheck(
        int label,
        int nodeId) {
        var attributesFormat = this.AttributesFormat;
        var outElement = Specifics<_Specifics>.Instance.CreateElementWrapper(attributesFormat);
        GC.KeepAlive(this);
        if (!FindElement(label, nodeId, outElement)) {
          throw new ArgumentException();
        }
        return outElement;
      }

      protected BaseElementWrapper
      FindElementAndCheck(
        int label) {
        return FindElementAndCheck(label, 1);
      }

      protected BaseElementWrapper
      FindElementAndCheck(
        ElementRef elementRef) {
        var element = FindElementAndCheck(elementRef.Label, elementRef.NodeId);
        GC.KeepAlive(this);
        return element;
      }

      /// <summary>
      /// These overloads fill a wrapper supplied by the caller, so loops can reuse one wrapper
      /// instead of creating one per element.
      /// </summary>
      protected void
      FindElementAndCheck(
        int label,
        int nodeId,
        BaseElementWrapper outElement) {
        if (!FindElement(label, nodeId, outElement)) {
          throw new ArgumentException();
        }
      }

      protected void
      FindElementAndCheck(
        int label,
        BaseElementWrapper outElement) {
        if (!FindElement(label, 1, outElement)) {
          throw new ArgumentException();
        }
      }

      protected void
      FindElementAndCheck(
        ElementRef elementRef,
        BaseElementWrapper outElement) {
        if (!FindElement(elementRef.Label, elementRef.NodeId, outElement)) {
          throw new ArgumentException();
        }
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Returns the parent node of elementRef within its label, or null when elementRef is the
      /// label itself or has no parent (a parent id of 0 or less). A null or invalid ref throws
      /// ArgumentException.
      /// </summary>
      public ElementRef
      GetElementParent(
        ElementRef elementRef) {
        if (elementRef != null && elementRef.IsValid) {
          Prolog();
          var labelElementRef = elementRef.LabelElement;
          // The parent is looked up from the label's main element, which holds the node tree.
          var element = FindElementAndCheck(labelElementRef.Label, labelElementRef.NodeId);
          GC.KeepAlive(this);
          ElementRef output = null;
          if (!elementRef.IsLabel) {
            int id = element.FindParentId(elementRef.NodeId);
            if (id > 0) {
              output = new ElementRef(elementRef.Label, id);
            }
          }
          GC.KeepAlive(this);
          return output;
        }
        throw new ArgumentException();
      }

      /// <summary>
      /// Counts the nodes under the label's main element; a label without a main element throws
      /// ArgumentException.
      /// </summary>
      public int
      GetNodeCount(
        int label) {
        Prolog();
        int output = FindElementAndCheck(label).GetNodeCount();
        GC.KeepAlive(this);
        return output;
      }

      public abstract List<ElementRef>
      GetElementChildren(
        ElementRef elementRef);
      #endregion      // Méthodes de lecture (recherche d'élément)

      #region Méthodes de mise à jour
      /// <summary>
      /// Writes the color on the native element, then asks the document to update the whole label
      /// so the change is taken into account.
      /// </summary>
      public void
      SetElementColor(
        ElementRef elementRef,
        Drawing::Color color) {
        Prolog();
        var element = FindElementAndCheck(elementRef.Label, elementRef.NodeId);
        GC.KeepAlive(this);
        element.Color = color;
        m_Doc.UpdateLabel(elementRef.Label);
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Applies to the label's main element (node 1) only.
      /// </summary>
      public void
      SetLabelLayer(
        int label,
        int layer) {
        SetElementLayer(new ElementRef(label), layer);
      }

      public void
      RemoveLabelLayer(
        int label) {
        RemoveElementLayer(new ElementRef(label));
      }

      public int
      GetElementLayer(
        ElementRef elementRef) {
        Prolog();
        var element = FindElementAndCheck(elementRef.Label, elementRef.NodeId);
        GC.KeepAlive(this);
        int layer = element.Layer;
        GC.KeepAlive(this);
        return layer;
      }

      /// <summary>
      /// Out-of-range layers throw before the lookup; the label is updated only when the layer
      /// actually changes.
      /// </summary>
      public void
      SetElementLayer(
        ElementRef elementRef,
        int layer) {
        Prolog();
        CheckLayerIndex(layer);
        var element = FindElementAndCheck(elementRef.Label, elementRef.NodeId);
        GC.KeepAlive(this);
        if (element.Layer != layer) {
          element.Layer = layer;
          m_Doc.UpdateLabel(elementRef.Label);
        }
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Clears the element's layer; the label is updated each time, whether or not the element had
      /// a layer.
      /// </summary>
      public void
      RemoveElementLayer(
        ElementRef elementRef) {
        Prolog();
        var element = FindElementAndCheck(elementRef.Label, elementRef.NodeId);
        GC.KeepAlive(this);
        element.RemoveLayer();
        m_Doc.UpdateLabel(elementRef.Label);
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Two wrappers are needed: enumElement keeps node 1 of the current label to give the node
      /// count, while element is reloaded for each node. Each label is updated at most once, and
      /// only when one of its nodes changed.
      /// </summary>
      public void
      SetAllElementsLayer(
        int layer) {
        Prolog();
        var enumElement = Specifics<_Specifics>.Instance.CreateElementWrapper(AttributesFormat);
        GC.KeepAlive(this);
        var element = Specifics<_Specifics>.Instance.CreateElementWrapper(AttributesFormat);
        GC.KeepAlive(this);
        int label = GetNextValidLabel(0);
        if (label > 0) {
          do {
            if (!FindElement(label, 1, enumElement)) {
              throw new ArgumentException();
            }
            bool hasChanged = false;
            int lastNodeId = enumElement.GetNodeCount();
            for (int nodeId = 1; nodeId <= lastNodeId; nodeId++) {
              if (!FindElement(label, nodeId, element)) {
                throw new ArgumentException();
              }
              if (element.Layer != layer) {
                element.Layer = layer;
                hasChanged = true;
              }
            }
            if (hasChanged) {
              m_Doc.UpdateLabel(label);
            }
            label = GetNextValidLabel(label);
          } while (label > 0);
        }
      }

      /// <summary>
      /// Same walk as SetAllElementsLayer, but clears the layer of each node that has one.
      /// </summary>
      public void
      RemoveAllElementsLayer() {
        Prolog();
        var enumElement = Specifics<_Specifics>.Instance.CreateElementWrapper(AttributesFormat);
        GC.KeepAlive(this);
        var element = Specifics<_Specifics>.Instance.CreateElementWrapper(AttributesFormat);
        GC.KeepAlive(this);
        int label = GetNextValidLabel(0);
        if (label > 0) {
          do {
            if (!FindElement(label, 1, enumElement)) {
              throw new ArgumentException();
            }
            bool hasChanged = false;
            int lastNodeId = enumElement.GetNodeCount();
            for (int nodeId = 1; nodeId <= lastNodeId; nodeId++) {
              if (!FindElement(label, nodeId, element)) {
                throw new ArgumentException();
              }
              if (element.HasLayer) {
                element.RemoveLayer();
                hasChanged = true;
              }
            }
            if (hasChanged) {
              m_Doc.UpdateLabel(label);
            }
            label = GetNextValidLabel(label);
          } while (label > 0);
        }
      }

      /// <summary>
      /// Returns every node, of every label, whose layer equals the argument, in label order and
      /// then node order; an empty document gives an empty list.
      /// </summary>
      public List<ElementRef>
      GetLayerElements(
        int layer) {
        Prolog();
        var labelList = new List<ElementRef>();
        var enumElement = Specifics<_Specifics>.Instance.CreateElementWrapper(AttributesFormat);
        GC.KeepAlive(this);
        var element = Specifics<_Specifics>.Instance.CreateElementWrapper(AttributesFormat);
        GC.KeepAlive(this);
        int nextLabel = GetNextValidLabel(0);
        if (nextLabel > 0) {
          do {
            if (!FindElement(nextLabel, 1, enumElement)) {
              throw new ArgumentException();
            }
            int lastNodeId = enumElement.GetNodeCount();
            for (int nodeId = 1; nodeId <= lastNodeId; nodeId++) {
              if (!FindElement(nextLabel, nodeId, element)) {
                throw new ArgumentException();
              }
              if (element.Layer == layer) {
                labelList.Add(new ElementRef(nextLabel, nodeId));
              }
            }
            nextLabel = GetNextValidLabel(nextLabel);
          } while (nextLabel > 0);
        }
        return labelList;
      }

      #region Propriétés spécifiques (de type entier)
      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public bool
      ElementHasProperty(
        ElementRef elementRef,
        string propertyName) {
        // No Prolog guard here or in the three property methods below; a disposed instance fails
        // inside the lookup instead.
        var element = FindElementAndCheck(elementRef.Label, elementRef.NodeId);
        GC.KeepAlive(this);
        bool ret = element.HasProperty(propertyName);
        GC.KeepAlive(this);
        return ret;
      }

      public int
      GetElementProperty(
        ElementRef elementRef,
        string propertyName) {
        var element = FindElementAndCheck(elementRef.Label, elementRef.NodeId);
        GC.KeepAlive(this);
        // Properties hold integer values only.
        int value = element.GetPropertyValue(propertyName);
        GC.KeepAlive(this);
        return value;
      }

      public void
      SetElementProperty(
        ElementRef elementRef,
        string propertyName,
        int value) {
        var element = FindElementAndCheck(elementRef.Label, elementRef.NodeId);
        GC.KeepAlive(this);
        element.SetPropertyValue(propertyName, value);
        GC.KeepAlive(this);
      }

      public void
      RemoveElementProperty(
        ElementRef elementRef,
        string propertyName) {
        var element = FindElementAndCheck(elementRef.Label, elementRef.NodeId);
        GC.KeepAlive(this);
        element.RemoveProperty(propertyName);
        GC.KeepAlive(this);
      }
      #endregion      // Propriétés spécifiques (de type entier)
      #endregion      // Méthodes de mise à jour
      #endregion      // Méthodes élément

      #region Méthodes calque
      /// <summary>
      /// Layer of the label's main element (node 1).
      /// </summary>
      public int 
      GetLabelLayer(
        int label) {
        return GetElementLayer(new ElementRef(label));
      }

      /// <summary>
      /// Removes each label whose main element is on the layer, through RemoveLabel so its labels
      /// data goes too, and returns how many were removed; nodes below the main element are not
      /// examined.
      /// </summary>
      public int
      _ClearLayer(
        int layer) {
        Prolog();
        CheckLayerIndex(layer);
        int removedLabelCount = 0;
        var element = Specifics<_Specifics>.Instance.CreateElementWrapper(AttributesFormat);
        GC.KeepAlive(this);
        int nextLabel = GetNextValidLabel(0);
        if (nextLabel > 0) {
          do {
            if (!FindElement(nextLabel, 1, element)) {
              throw new ArgumentException();
            }
            if (element.Layer == layer) {
              RemoveLabel(nextLabel);
              removedLabelCount++;
            }
            nextLabel = GetNextValidLabel(nextLabel);
          } while (nextLabel > 0);
        }
        return removedLabelCount;
      }

      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public unsafe bool
      IsLayerVisible(
        int layer) {
        Prolog();
        CheckLayerIndex(layer);
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        // Layer must already be in 0..MaximumLayerIndex through CheckLayerIndex, since it indexes
        // the native arrays directly.
        bool output = (project2dContext->project2dmode == project2dmode_smart_curves) ?
          project2dContext->smart_curves_layer_display_state[layer] == 1 : 
          project2dContext->draw_layer_state[layer] == 1;
        GC.KeepAlive(this);
        return output;
      }

      public unsafe void
      ShowLayer(
        int layer) {
        Prolog();
        CheckLayerIndex(layer);
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        if (project2dContext->project2dmode == project2dmode_smart_curves) {
          project2dContext->smart_curves_layer_display_state[layer] = 1;
        } else {
          project2dContext->draw_layer_state[layer] = 1;
        }
        GC.KeepAlive(this);
      }

      /// <summary>
      /// A layer counts as named when its native name pointer is not null; each named layer among
      /// indices 0 to MaximumLayerIndex - 1 is set visible and the rest are left as they are.
      /// </summary>
      public unsafe void
      ShowNamedLayers() {
        Prolog();
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        if (0 < DefaultSettings.MaximumLayerIndex) {
          var layerName = project2dContext->draw_layer_name;
          var layerState = project2dContext->draw_layer_state;
          if (project2dContext->project2dmode == project2dmode_smart_curves) {
            layerName = project2dContext->smart_curves_layer_name;
            layerState = project2dContext->smart_curves_layer_display_state;
          }
          for (int i = 0; i < DefaultSettings.MaximumLayerIndex; i++) {
            if (layerName[i] != null) {
              layerState[i] = 1;
            }
          }
        }
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Makes each layer that has at least one element visible; the disposed check is done by
      /// GetNonEmptyLayers before the native context is read.
      /// </summary>
      public unsafe void
      ShowNonEmptyLayers() {
        var nonEmptyLayers = GetNonEmptyLayers();
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        var count = nonEmptyLayers.Count;
        for (var index = 0; index < count; ++index) {
          var layer = nonEmptyLayers[index];
          if (project2dContext->project2dmode == project2dmode_smart_curves) {
            project2dContext->smart_curves_layer_display_state[layer] = 1;
          } else {
            project2dContext->draw_layer_state[layer] = 1;
          }
        }
        GC.KeepAlive(this);
      }

      public unsafe void
      HideLayer(
        int layer) {
        Prolog();
        CheckLayerIndex(layer);
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        if (project2dContext->project2dmode == project2dmode_smart_curves) {
          project2dContext->smart_curves_layer_display_state[layer] = 0;
        } else {
          project2dContext->draw_layer_state[layer] = 0;
        }
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Sets display state 0 for indices 0 to MaximumLayerIndex - 1 in the array of the current
      /// mode only; the other mode's array is not touched.
      /// </summary>
      public unsafe void
      HideAllLayers() {
        Prolog();
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        if (0 < DefaultSettings.MaximumLayerIndex) {
          var layerState = project2dContext->draw_layer_state;
          if (project2dContext->project2dmode == project2dmode_smart_curves) {
            layerState = project2dContext->smart_curves_layer_display_state;
          }
          for (int i = 0; i < DefaultSettings.MaximumLayerIndex; i++) {
            layerState[i] = 0;
          }
        }
        GC.KeepAlive(this);
      }

      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public unsafe bool
      IsLayerBlended(
        int layer) {
        Prolog();
        CheckLayerIndex(layer);
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        bool output = (project2dContext->project2dmode == project2dmode_smart_curves) ?
          project2dContext->smart_curves_layer_display_state[layer] == 2 :
          project2dContext->draw_layer_state[layer] == 2;
        GC.KeepAlive(this);
        return output;
      }

      public unsafe void
      BlendLayer(
        int layer) {
        Prolog();
        CheckLayerIndex(layer);
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        if (project2dContext->project2dmode == project2dmode_smart_curves) {
          project2dContext->smart_curves_layer_display_state[layer] = 2;
        } else {
          project2dContext->draw_layer_state[layer] = 2;
        }
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Sets display state 2, the blended state, for indices 0 to MaximumLayerIndex - 1 in the
      /// array of the current mode.
      /// </summary>
      public unsafe void
      BlendAllLayers() {
        Prolog();
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        if (0 < DefaultSettings.MaximumLayerIndex) {
          var layerState = project2dContext->draw_layer_state;
          if (project2dContext->project2dmode == project2dmode_smart_curves) {
            layerState = project2dContext->smart_curves_layer_display_state;
          }
          for (int i = 0; i < DefaultSettings.MaximumLayerIndex; i++) {
            layerState[i] = 2;
          }
        }
        GC.KeepAlive(this);
      }

      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public unsafe bool
      IsNamedLayer(
        int layer) {
        Prolog();
        CheckLayerIndex(layer);
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        bool output = (project2dContext->project2dmode == project2dmode_smart_curves) ?
          project2dContext->smart_curves_layer_name[layer] != null :
          project2dContext->draw_layer_name[layer] != null;
        GC.KeepAlive(this);
        return output;
      }

      /// <summary>
      /// Returns null for an unnamed layer; otherwise copies the native name into a managed string,
      /// so the result does not depend on native memory afterwards.
      /// </summary>
      public unsafe string
      GetLayerName(
        int layer) {
        Prolog();
        CheckLayerIndex(layer);
        string layerName = null;
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        var value = (project2dContext->project2dmode == project2dmode_smart_curves) ?
          project2dContext->smart_curves_layer_name[layer] :
          project2dContext->draw_layer_name[layer]; 
        if (value != null) {
          layerName = new string(value);
        }
        GC.KeepAlive(this);
        return layerName;
      }

      /// <summary>
      /// Indices of named layers among 0 to MaximumLayerIndex - 1, in ascending order.
      /// </summary>
      public unsafe List<int>
      GetNamedLayers() {
        Prolog();
        var nameLayer = new List<int>();
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        int maximumLayerIndex = DefaultSettings.MaximumLayerIndex;
        var value = project2dContext->draw_layer_name; 
        if (project2dContext->project2dmode == project2dmode_smart_curves) {
          value = project2dContext->smart_curves_layer_name;
        }
        for (int i = 0; i < maximumLayerIndex; i++) {
          if (value[i] != null) {
            nameLayer.Add(i);
          }
        }
        GC.KeepAlive(this);
        return nameLayer;
      }

      /// <summary>
      /// Collects the distinct layers used by any node of any label, skipping -1, which marks a
      /// node with no layer, and sorts them ascending. For example, nodes on layers 3, -1, 1 and 3
      /// give [1, 3].
      /// </summary>
      public List<int>
      GetNonEmptyLayers() {
        Prolog();
        var layerList = new List<int>();
        var enumElement = Specifics<_Specifics>.Instance.CreateElementWrapper(AttributesFormat);
        GC.KeepAlive(this);
        var element = Specifics<_Specifics>.Instance.CreateElementWrapper(AttributesFormat);
        GC.KeepAlive(this);
        int nextLabel = GetNextValidLabel(0);
        if (nextLabel > 0) {
          do {
            if (!FindElement(nextLabel, 1, enumElement)) {
              throw new ArgumentException();
            }
            int lastNodeId = enumElement.GetNodeCount();
            for (int nodeId = 1; nodeId <= lastNodeId; nodeId++) {
              if (!FindElement(nextLabel, nodeId, element)) {
                throw new ArgumentException();
              }
              var layer = element.Layer;
              if (layer != -1 && !layerList.Contains(layer)) {
                layerList.Add(layer);
              }
            }
            nextLabel = GetNextValidLabel(nextLabel);
          } while (nextLabel > 0);
        }
        layerList.Sort();
        GC.KeepAlive(this);
        return layerList;
      }

      /// <summary>
      /// Like _ClearLayer, this looks only at each label's main element, so a label is listed when
      /// node 1 is on the layer.
      /// </summary>
      public List<int>
      GetLayerLabels(
        int layer) {
        Prolog();
        var labelList = new List<int>();
        var element = Specifics<_Specifics>.Instance.CreateElementWrapper(AttributesFormat);
        GC.KeepAlive(this);
        int nextLabel = GetNextValidLabel(0);
        if (nextLabel > 0) {
          do {
            if (!FindElement(nextLabel, 1, element)) {
              throw new ArgumentException();
            }
            if (element.Layer == layer) {
              labelList.Add(nextLabel);
            }
            nextLabel = GetNextValidLabel(nextLabel);
          } while (nextLabel > 0);
        }
        return labelList;
      }

      /// <summary>
      /// The in-use flag is kept in arrays separate from the display state, so marking a layer in
      /// use neither shows nor hides it.
      /// </summary>
      public unsafe void
      SetLayerState(
        int layer,
        [Interop::MarshalAs(Interop::UnmanagedType.U1)] bool used) {
        Prolog();
        CheckLayerIndex(layer);
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        if (project2dContext->project2dmode == project2dmode_smart_curves) {
          project2dContext->smart_curves_layer_in_use[layer] = (used) ? 1 : 0;
        } else {
          project2dContext->drawing_layer_in_use[layer] = (used) ? 1 : 0;
        }
        GC.KeepAlive(this);
      }
      #endregion      // Méthodes calque

      #region Undo/Redo methods
      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public abstract bool
      CanUndo();

      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public abstract bool
      CanRedo();

      #region Display update
      public abstract void
      SetGParamInt(
        string name,
        int value);

      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public abstract bool
      GetGParamInt(
        string name,
        [Interop::Out] ValueType value);

      public abstract void
      SetGParamDouble(
        string name,
        double value);

      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public abstract bool
      GetGParamDouble(
        string name,
        [Interop::Out] ValueType value);

      public abstract void
      SetGParamString(
        string name,
        string value);

      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public abstract bool
      GetGParamString(
        string name,
        out string value);
      #endregion      // Display update

      protected abstract void
      OnMarkUndoRedo();

      protected abstract void
      OnUndoToLastMark();

      protected abstract void
      OnRedoToNextMark();

      protected abstract void
      OnClearUndoRedo();

      /// <summary>
      /// Marks the engine's undo history and the labels data history one after the other, so both
      /// are marked at the same point.
      /// </summary>
      public void
      MarkUndoRedo() {
        OnMarkUndoRedo();

        m_LabelsData.MarkUndoRedo();
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Clears both histories together, in the same order as MarkUndoRedo.
      /// </summary>
      public void
      ClearUndoRedo() {
        OnClearUndoRedo();

        m_LabelsData.ClearUndoRedo();
        GC.KeepAlive(this);
      }
      #endregion      // Undo/Redo methods

      #region Labels data methods
      /// <summary>
      /// Loads labels data from the archive whose path is derived from the current Pathname.
      /// </summary>
      public void
      ReadLabelsData() {
        Prolog();
        m_LabelsData.Deserialize(GetDataArchivePathname());
        GC.KeepAlive(this);
      }

      /// <summary>
      /// The data type must be cloneable; the lookup itself is done by m_LabelsData.
      /// </summary>
      public _DataType
      GetLabelData<_DataType>(
        int label) where _DataType : ICloneable {
        Prolog();
        var retValue = m_LabelsData.GetLabelData<_DataType>(label);
        GC.KeepAlive(this);
        return retValue;
      }
      #endregion      // Labels data methods
      #region Methodes de modification du fichier
      /// <summary>
      /// Of the new settings only the attribute format is applied, and only when the settings
      /// differ from the current ones.
      /// </summary>
      public void
      ModifyDocSettings(
        DocSettings newSettings) {
        if (!DocSettings.Equals(newSettings)) {
          ModifyElementsFormat(newSettings.AttributesFormat);
        }
      }

      public void
      ModifyElementsFormat(
        DocAttributesFormat newFormat) {
        // The wrapper is created with the old format, matching the elements as they are read; each
        // label's main element is then converted to newFormat.
        var format = AttributesFormat;
        if (!format.Equals(newFormat)) {
          var element = Specifics<_Specifics>.Instance.CreateElementWrapper(format);
          GC.KeepAlive(this);
          int label = GetNextValidLabel(0);
          if (label > 0) {
            do {
              if (!FindElement(label, 1, element)) {
                throw new ArgumentException();
              }
              element.ModifyFormat(newFormat);
              label = GetNextValidLabel(label);
            } while (label > 0);
          }
        }
      }

      /// <summary>
      /// Writes fixed end-curve values straight into the native 2D context, without a disposed
      /// check or a label update.
      /// </summary>
      public unsafe void
      ForceMIAOV10Settings() {
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        project2dContext->end_curve_reference = 1;
        project2dContext->end_curve_residual = 1;
        project2dContext->end_curve_order = 3;
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Both texture methods pass the native engine settings, by pointer, to native routines.
      /// </summary>
      public unsafe void
      RemoveUserTexture(
        int userTextureIndex) {
        eng_rm_user_texture(&m_Doc.pDocument->eng_spec, userTextureIndex);
        GC.KeepAlive(this);
      }

      public unsafe void
      ClearUserTextureTable() {
        eng_rm_all_user_textures(&m_Doc.pDocument->eng_spec);
        GC.KeepAlive(this);
      }
      #endregion

      #region Mehodes de visualisation
      /// <summary>
      /// Requires an attached display. Builds a square of side 2 * tolerance around the point with
      /// the top edge at the larger Y: point (10, 5) with tolerance 0.5 gives left 9.5, top 5.5,
      /// right 10.5, bottom 4.5. The view's pick results are then filtered.
      /// </summary>
      public List<ElementRef>
      Pick(
        MyMath::Vect2D point,
        double tolerance) {
        if (!IsAttached) {
          throw new InvalidOperationException();
        }
        Prolog();
        var rect = MyDrawing::UserRectF.FromLTRB(
          (float)(point.X - tolerance),
          (float)(point.Y + tolerance),
          (float)(point.X + tolerance),
          (float)(point.Y - tolerance));
        var document = m_Doc;
        var pickedElementRefs = m_Display.View.GLPick(document, rect);
        var strippedElementRefs = new List<ElementRef>();
        int n = pickedElementRefs.Count;
        for (int i = 0; i < n; i++) {
          ElementRef elementRef = pickedElementRefs[i];
          // A reference that cannot be read is logged as a warning and dropped, so one bad pick
          // result never aborts the whole pick.
          try {
            var element = FindElement(elementRef.Label, elementRef.NodeId);
            if (element != null) {
              strippedElementRefs.Add(elementRef);
            } else {
              Various::Traceur.Warning(string.Format("Sélection : Elément non trouvé. Label : '{0}', NodeId : '{1}'",
                elementRef.Label, elementRef.NodeId));
            }
          } catch (Exception e) {
            Various::Traceur.Warning(e.Message);
          }
        }
        GC.KeepAlive(this);
        // Elements on layers not shown with display state 1 are removed last, so only visible
        // elements are returned.
        return StripHidenElements(strippedElementRefs);
      }

      #region Méthodes d'impression et d'exportation Wmf
      public void
      Print(
        PrintSession printSession,
        MyDrawing::UserZoom zoom) {
        Print(printSession, zoom, null);
      }

      /// <summary>
      /// A null clipping polygon, as passed by the shorter overload, leaves the print unclipped as
      /// far as this code is concerned.
      /// </summary>
      public void
      Print(
        PrintSession printSession,
        MyDrawing::UserZoom zoom,
        MyMath::Vect2DCollection clippingPolygon) {
        Prolog();
        m_Doc.Print(printSession, zoom, clippingPolygon);
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Renders the document into a new metafile written to stream. A scale of zero or less throws
      /// ArgumentException, and a null stream or null params throws ArgumentNullException. The
      /// caller owns and must dispose the returned metafile.
      /// </summary>
      public Imaging::Metafile
      CreateMetafile(
        IO::Stream stream,
        SaveParams @params) {
        Prolog();
        if (stream != null && @params != null) {
          if (@params.Scale <= 0.0) {
            throw new ArgumentException();
          }
          var unscaledBoundingRect = GetProjectedBoundingBox();
          // The projected box is multiplied by 1000 and then by the scale. With width 0.2, height
          // 0.1 and scale 2: unscaled width 200, scaled width 400, scaled height 200, giving a
          // rectangle of left 0, top 200, right 400, bottom 0.
          float unscaledWidth = (float)(unscaledBoundingRect.Width * 1000.0);
          float scaledWidth = (float)(@params.Scale * unscaledWidth);
          float unscaledHeight = (float)(unscaledBoundingRect.Height * 1000.0);
          var scaledRect = MyDrawing::UserRectF.FromLTRB(
            0.0f,
            (float)(@params.Scale * unscaledHeight),
            scaledWidth,
            0.0f);
          int top = (int)(double)scaledRect.Top;
          int right = (int)(double)scaledRect.Right;
          int bottom = (int)(double)scaledRect.Bottom;
          // Bottom is passed as the top argument because the scaled rectangle has its top at the
          // larger Y; for the example above this gives a 400 by 200 frame starting at (0, 0), in
          // millimetres.
          var wmfSize = Drawing::Rectangle.FromLTRB(
            (int)(double)scaledRect.Left,
            bottom,
            right,
            top);
          // The screen device context serves as the reference device for the metafile. It is only
          // needed while the metafile is constructed, and is released then.
          var hScreenDCIntPtr = GetDC(IntPtr.Zero);
          Imaging::Metafile outputMetafile;
          try {
            outputMetafile = new Imaging::Metafile(stream, hScreenDCIntPtr, wmfSize, Imaging::MetafileFrameUnit.Millimeter);
          } finally {
            // Released in finally so the device context is freed even when the Metafile
            // constructor throws.
            ScreenDC.ReleaseDC(IntPtr.Zero, hScreenDCIntPtr);
          }
          try {
            using (var wmfGraphics = Drawing::Graphics.FromImage(outputMetafile)) {
              var clippingPolygon = @params.ClippingPolygon;
              m_Doc.Print(wmfGraphics, scaledRect, unscaledBoundingRect, clippingPolygon);
            }
          } catch {
            // On a drawing failure the half-built metafile is disposed before rethrowing, so
            // nothing is leaked to the caller.
            outputMetafile.Dispose();
            throw;
          }
          GC.KeepAlive(this);
          return outputMetafile;
        }
        throw new ArgumentNullException();
      }

      /// <summary>
      /// Goes through ScreenDC, which holds the native imports outside the generic class.
      /// </summary>
      private static IntPtr
      GetDC(
        IntPtr hWnd) {
        return ScreenDC.GetDC(hWnd);
      }
      #endregion      // Méthodes d'impression et d'exportation Wmf
      #endregion      // Methodes de visualisation

      #region Methods de clonage
      /// <exception cref="System.ArgumentException">
      /// Si, à l'intérieur du document courant, un élément n'a pas été trouvé.
      /// </exception> 
      /// <exception cref="System.ArgumentNullException">The <paramref name="target"/> is null.</exception>
      public void
      CopyContentsTo(
        BaseFile<_Specifics> target) {
        int labelCopy = 0;
        Prolog();
        if (target == null) {
          throw new ArgumentNullException();
        }
        if (target.m_IsDisposed) {
          throw new ArgumentException();
        }
        // Target is emptied first, so after the copy it holds only this document's labels, each
        // with its main element only.
        target.Clear();
        var format = AttributesFormat;
        var targetFormat = target.AttributesFormat;
        // When the formats compare unequal with ==, each element is converted to the target's
        // format before it is created in target.
        bool hasSameFormat = format == targetFormat;
        var element = Specifics<_Specifics>.Instance.CreateElementWrapper(format);
        GC.KeepAlive(this);
        int label = GetNextValidLabel(0);
        if (label > 0) {
          do {
            if (!FindElement(label, 1, element)) {
              throw new ArgumentException();
            }
            if (!hasSameFormat) {
              element.ModifyFormat(targetFormat);
            }
            target.m_Doc.CreateElement(element, ref labelCopy);
            label = GetNextValidLabel(label);
          } while (label > 0);
        }
        // Labels data is copied after the elements, and layer info last through the
        // engine-specific override.
        m_LabelsData.CopyTo(target.m_LabelsData);
        CopyLayersInfoTo(target);
      }

      protected abstract void
      CopyLayersInfoTo(
        BaseFile<_Specifics> target);

      /// <summary>
      /// Creates an instance of the same concrete type, copies the pathname when it is non-empty (a
      /// null or empty pathname compares not greater than the empty string) and then the contents.
      /// On any failure the partial copy is disposed and the exception rethrown.
      /// </summary>
      public virtual BaseFile<_Specifics>
      Clone() {
        Prolog();
        var retVal = (BaseFile<_Specifics>)Activator.CreateInstance(GetType());
        try {
          if (string.Compare(Pathname, string.Empty) > 0) {
            retVal.Pathname = Pathname;
          }
          CopyContentsTo(retVal);
        } catch (Exception) {
          if (retVal != null) {
            ((IDisposable)retVal).Dispose();
          }
          throw;
        }
        GC.KeepAlive(this);
        return retVal;
      }
      #endregion      // Methods de clonage
      #region Miscellaneous
      /// <summary>
      /// Accepts 0 through MaximumLayerIndex inclusive, the same range that CheckLayerIndex
      /// enforces.
      /// </summary>
      [return: Interop::MarshalAs(Interop::UnmanagedType.U1)]
      public static bool
      IsValidLayerIndex(
        int layer) {
        return layer >= 0 && layer <= DefaultSettings.MaximumLayerIndex;
      }

      public void
      EnableLayer(
        int layer,
        string name) {
        EnableLayer(layer, name, true);
      }

      /// <summary>
      /// Names the layer, marks it in use and, if show is set, makes it visible.
      /// </summary>
      public unsafe void
      EnableLayer(
        int layer,
        string name,
        [Interop::MarshalAs(Interop::UnmanagedType.U1)] bool show) {
        Prolog();
        CheckLayerIndex(layer);
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        // The name is written into the name array of the current mode only.
        NativeDocMemory.SetLayerName((project2dContext->project2dmode == project2dmode_smart_curves) ?
          project2dContext->smart_curves_layer_name : project2dContext->draw_layer_name, layer, name);
        SetLayerState(layer, true);
        if (show) {
          ShowLayer(layer);
        }
        GC.KeepAlive(this);
      }
      #endregion Miscellaneous
      #region Methodes internes
      /// <summary>
      /// Drawing is delegated to the view, which receives the native document and the clipping
      /// polygons.
      /// </summary>
      internal override void
      Render(
        BaseView view,
        Drawing::Graphics graphics,
        MyDrawing::UserZoom zoom,
        MyMath::Vect2DCollection[] clippingPolygons) {
        view.GLRender(m_Doc, graphics, zoom, clippingPolygons);
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Detaches the display only on the explicit path; the native document is disposed on both
      /// paths, and the flag makes any later call a no-op.
      /// </summary>
      protected virtual void
      InternalDispose(
        [Interop::MarshalAs(Interop::UnmanagedType.U1)] bool disposing) {
        Various::Traceur.Assert(!m_IsDisposed);
        if (!m_IsDisposed) {
          Various::Traceur.Assert(disposing);
          if (disposing && m_Doc != null) {
            DetachAll();
          }
          var document = m_Doc;
          if (document != null) {
            document.Dispose();
            m_Doc = null;
          }
          m_Display = null;
          m_IsDisposed = true;
        }
      }

      protected void
      ThrowIfDisposed() {
        if (m_IsDisposed) {
          throw new InvalidOperationException("L'instance de la classe "
            + "BaseFile<> a été 'disposed'.");
        }
      }

      /// <summary>
      /// Guard at the start of public members: throws InvalidOperationException when the instance
      /// is disposed or has no document.
      /// </summary>
      protected void
      Prolog() {
        Various::Traceur.Assert(m_Doc != null);
        if (m_IsDisposed) {
          throw new InvalidOperationException("L'instance de la classe "
            + "BaseFile<> a été 'disposed'.");
        }
        if (m_Doc == null) {
          throw new InvalidOperationException();
        }
      }

      protected BaseElementWrapper
      CreateElementWrapper(
        DocAttributesFormat format) {
        BaseElementWrapper output = Specifics<_Specifics>.Instance.CreateElementWrapper(format);
        GC.KeepAlive(this);
        return output;
      }

      protected void 
      CheckLabel(
        int label) {
        if (!IsValidLabel(label)) {
          throw new ArgumentException();
        }
      }

      /// <summary>
      /// Throws ArgumentException outside 0..MaximumLayerIndex, before any native layer array is
      /// indexed.
      /// </summary>
      protected void
      CheckLayerIndex(
        int layer) {
        if (layer < 0 || layer > DefaultSettings.MaximumLayerIndex) {
          throw new ArgumentException();
        }
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Keeps each element with no layer (-1), and keeps an element on a layer only when that
      /// layer's display state is 1 in the current mode, so blended layers are dropped too. An
      /// unreadable reference throws ArgumentException.
      /// </summary>
      protected unsafe List<ElementRef>
      StripHidenElements(
        List<ElementRef> elementRefs) {
        var project2dContext = &m_Doc.pDocument->project2dcontext;
        var strippedElementRefs = new List<ElementRef>();
        var element = Specifics<_Specifics>.Instance.CreateElementWrapper(AttributesFormat);
        GC.KeepAlive(this);
        int count = elementRefs.Count;
        for (int i = 0; i < count; i++) {
          var elementRef = elementRefs[i];
          FindElementAndCheck(elementRef, element);

          bool display = true;
          int layer = element.Layer;
          if (layer != -1) {
            if (project2dContext->project2dmode == project2dmode_smart_curves) {
              display = project2dContext->smart_curves_layer_display_state[layer] == 1;
            } else {
              display = project2dContext->draw_layer_state[layer] == 1;
            }
          }
          if (display) {
            strippedElementRefs.Add(elementRef);
          }
        }
        GC.KeepAlive(this);
        return strippedElementRefs;
      }

      /// <summary>
      /// Replaces the extension of Pathname, so "plan.dat" maps to "plan.miao_view_data"; the
      /// archive therefore follows the document through SaveAs.
      /// </summary>
      protected string
      GetDataArchivePathname() {
        const string dataArchiveExtension = ".miao_view_data";
        string dataArchivePathname = IO::Path.ChangeExtension(Pathname, dataArchiveExtension);
        GC.KeepAlive(this);
        return dataArchivePathname;
      }
      #endregion      // Methodes internes
      #endregion      // Methods
    }

    // The screen device context (a DllImport can't sit in the generic BaseFile<>)
    internal static class ScreenDC {
      /// <summary>
      /// Gets a device context for the given window handle; BaseFile passes IntPtr.Zero to get the
      /// screen's.
      /// </summary>
      [Interop::DllImport("user32.dll")]
      internal static extern IntPtr
      GetDC(
        IntPtr hWnd);

      /// <summary>
      /// Releases a device context got from GetDC; called in CreateMetafile's finally block.
      /// </summary>
      [Interop::DllImport("user32.dll")]
      internal static extern int
      ReleaseDC(
        IntPtr hWnd,
        IntPtr hDC);
    }
}
