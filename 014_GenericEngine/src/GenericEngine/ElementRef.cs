using System ;

namespace GenericEngine
{
	// ElementRef

	// identifies a label or a node inside a label (makes polymorphic passing of elements' refs by functions easier)
	public class ElementRef : IComparable
	{
		// fields
		private int m_Label ;
		private int m_NodeId ;

		// constructor with label and node id, invalid arguments throw exceptions
		public ElementRef( int label, int nodeId )
		{
			m_Label = 0 ;
			m_NodeId = 0 ;
			Initialize( label, nodeId ) ;
		}

		// constructor with label
		public ElementRef( int label )
		{
			m_Label = 0 ;
			m_NodeId = 0 ;
			// Node id 1 stands for the label itself, as IsLabel shows.
			Initialize( label, 1 ) ;
		}
        
		// empty constructor (no check at time 0)
		public ElementRef()
		{
			m_Label = 0 ;
			m_NodeId = 0 ;
		}


		// initializing, raises and exception in case of error
		public void Initialize( int label, int nodeId )
		{
			if( !ElementRef.IsValidRef( label, nodeId ) )
			{
				// throw exception
				throw new ArgumentException() ;
			}
			// Fields are set only after the check, so a rejected call leaves the previous values.
			m_Label = label ;
			m_NodeId = nodeId ;
		}


		// alternative initialization with label only
		public void Initialize( int label )
		{
			Initialize( label, 1 ) ;
		}

		// is label
		public bool IsLabel { get { return ( m_NodeId == 1 ) ; } }

		// is node
		public bool IsNode { get { return ( m_NodeId != 1 ) ; } }

		// is valid
		public bool IsValid
		{
			get
			{
				bool returnedValue = ElementRef.IsValidRef( m_Label, m_NodeId ) ;
				GC.KeepAlive( this ) ;
				return returnedValue ;
			}
		}

		// gets label
		public int Label { get { return m_Label ; } }

		// gets node id
		public int NodeId { get { return m_NodeId ; } }

		// get associated label element
		public ElementRef LabelElement
		{
			get
			{
				return new ElementRef(m_Label) ;
			}
		}

		// operators
		
		// value equality, overriding of equals

		// equals
		public override bool Equals( Object obj ) 
		{
			bool returnedValue = ( this == obj ) ;
			if( !returnedValue )
			{
				ElementRef riRef = obj as ElementRef ;
				if( riRef != null )
				{
					returnedValue = ( ( m_Label == riRef.m_Label ) && ( m_NodeId == riRef.m_NodeId ) ) ;
				}
			}
			return returnedValue ;
		}

		// hash code, consistent with equals
		public override int GetHashCode()
		{
			// Equal refs give equal hashes; label 2, node 1 gives 794 ^ 1 = 795.
			return unchecked( ( m_Label * 397 ) ^ m_NodeId ) ;
		}

		// comparison, three values output
		public virtual int CompareTo(Object obj)
		{		// preconditions
			if( obj == null )
			{
				// maybe mistake on type, throw exception
				throw new ArgumentNullException() ;
			}
			ElementRef riRef = obj as ElementRef ;
			if( riRef == null )
			{
				// not a valid one too ...
				throw new ArgumentException() ;
			}
			// labels first, then node ids
			int returnedValue = ( ( m_Label - riRef.m_Label ) * 3 ) ;
			// The node difference is clamped to -1..1 and the label difference scaled by 3, so any
			// label difference outweighs the node part: labels 2 vs 1, nodes 1 vs 5 gives 3 - 1 =
			// 2.
			returnedValue += Math.Max( -1, Math.Min( 1, m_NodeId - riRef.m_NodeId ) ) ;
			return returnedValue ;
		}

		// private section

		// check validity
		private static bool IsValidRef( int label, int nodeId )
		{
			// Valid when either value is positive; the (0, 0) pair left by the empty constructor
			// is invalid.
			return( ( label > 0 ) || ( nodeId > 0 ) ) ;
		}
	}
    // ElementRef
}
