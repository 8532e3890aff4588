/*
 * Gives typed access to the drawing attributes of one document element, over an integer attribute
 * store and raw property records that subclasses supply. Each accessor first checks IsValid and
 * throws InvalidOperationException when it is false. It then goes through GetAttribute,
 * SetAttribute or RemoveAttribute, converting between the stored integers and Color, DashStyle or
 * double values with the held DocAttributesFormat. Most getters fall back to a default when an
 * attribute is absent, so the matching Has property is the way to tell an absent attribute from a
 * stored default. Named properties and the MIAO fill colour are read and written in place through
 * unsafe pointers into records returned by FindProperty, CreateProperty and their MIAO
 * counterparts.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using Commun.Various;
using Commun.MyDrawing;
using Commun.MyMath;

namespace GenericEngine
	{
	public abstract partial class BaseElementWrapper
		{
		/// <summary>
		/// Format used to convert colour and line width between stored integers and public values;
		/// it is replaced only through ModifyFormat or ForceFormat.
		/// </summary>
		private DocAttributesFormat m_AttributesFormat;

		protected BaseElementWrapper( DocAttributesFormat format )
			{
			this.m_AttributesFormat = format;
			}

		#region Informations

		public abstract bool IsValid { get;}

		public abstract  bool HasElement { get;}

		public DocAttributesFormat AttributesFormat { get{return m_AttributesFormat;}}

		#endregion Informations

		#region Accessors and Mutators

		public unsafe bool HasColor
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				// A null pointer asks GetAttribute only whether the attribute is stored, without
				// reading its value.
				return ( GetAttribute( (int)DocAttributesModel.AttributeId.Color, null ) );
				}
			}

		public Color Color
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				// Black when the element has no colour. The alpha, when stored, goes with it.
				int colorAttribute, alpha;
				unsafe
					{
					if(!GetAttribute( (int)DocAttributesModel.AttributeId.Color, &colorAttribute ))
						{
						return Color.Black;
						}
					// Decoding depends on the format held at the time of the read, so the same
					// stored integer is read through whichever format is current.
					Color color = ColorFromAttribute( colorAttribute, m_AttributesFormat.Color );
					if(GetAttribute( (int)DocAttributesModel.AttributeId.Alpha, &alpha ))
						{
						color = Color.FromArgb( alpha, color );
						}
					return color;
					}
				}
			set
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				int colorAttribute = ColorToAttribute( value, m_AttributesFormat.Color );
				SetAttribute((int)DocAttributesModel.AttributeId.Color, colorAttribute);
				int alpha = value.A;
				// A fully opaque colour stores no alpha, which keeps HasAlpha false and lets the
				// getter return the decoded colour without FromArgb; any other alpha, such as 128,
				// is stored as is.
				if(alpha == 255)
					{
					RemoveAttribute( (int)DocAttributesModel.AttributeId.Alpha );
					}
				else
					{
					SetAttribute( (int)DocAttributesModel.AttributeId.Alpha, alpha );
					}
				}
			}

		public void RemoveColor()
			{
			if(!IsValid)
				{
				throw new System.InvalidOperationException();
				}
			// Alpha goes with the colour, so a later Color set does not inherit an old alpha and
			// HasAlpha turns false.
			RemoveAttribute( (int)DocAttributesModel.AttributeId.Color );
			RemoveAttribute( (int)DocAttributesModel.AttributeId.Alpha );
			}

		public unsafe bool HasAlpha
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				return ( GetAttribute( (int)DocAttributesModel.AttributeId.Alpha, null ) );
				}
			}

		public double Alpha
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				int alpha;
				unsafe
					{
					// Stored alpha runs 0 to 255 and is scaled to 0..1; with none stored the
					// element reads as fully opaque, 1.0.
					return ( GetAttribute( (int)DocAttributesModel.AttributeId.Alpha, &alpha ) ? alpha / 255.0 : 1.0 );
					}
				}
			set
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				Traceur.Assert(value >= 0.0 && value <= 1.0);
				// The cast truncates: 0.5 becomes 127, which reads back as about 0.498, not 0.5.
				// Unlike the Color setter, 1.0 is stored as 255 rather than removed.
				SetAttribute( (int)DocAttributesModel.AttributeId.Alpha, (int)(value * 255 ));
				}
			}

		public void RemoveAlpha()
			{
			if(!IsValid)
				{
				throw new System.InvalidOperationException();
				}
			RemoveAttribute( (int)DocAttributesModel.AttributeId.Alpha );
			}

		public unsafe bool HasLineWidth
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				return ( GetAttribute( (int)DocAttributesModel.AttributeId.LineWidth, null ) );
				}
			}

		public double LineWidth
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				// 0 when the element has no width.
				int lineWidth;
				unsafe
					{
					return ( GetAttribute( (int)DocAttributesModel.AttributeId.LineWidth, &lineWidth ) ? LineWidthFromAttribute( lineWidth, m_AttributesFormat.LineWidth ) : 0.0 );
					}
				}
			set
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				// Width must be strictly positive, which also rules out zero and NaN.
				Traceur.Assert(Constraint.VerifyLineWidth( value ));
				int lineWidth = LineWidthToAttribute( value, m_AttributesFormat.LineWidth );
				SetAttribute( (int)DocAttributesModel.AttributeId.LineWidth, lineWidth );
				}
			}

		public void RemoveLineWidth()
			{
			if(!IsValid)
				{
				throw new System.InvalidOperationException();
				}
			RemoveAttribute( (int)DocAttributesModel.AttributeId.LineWidth );
			}

		public unsafe bool HasLineStyle
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				return ( GetAttribute( (int)DocAttributesModel.AttributeId.LineStyle, null ) );
				}
			}

		public DashStyle LineStyle
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				int dashValue;
				unsafe
					{
					if(!GetAttribute( (int)DocAttributesModel.AttributeId.LineStyle, &dashValue ))
						{
						return DashStyle.Solid;
						}
					}
				// Stored codes 1 to 4 map to dashed styles; 0 and any other stored code read as
				// Solid.
				switch(dashValue)
					{
					case 1 :
						return DashStyle.Dash;
					case 2 :
						return DashStyle.Dot;
					case 3 :
						return DashStyle.DashDot;
					case 4 :
						return DashStyle.DashDotDot;
					default :
						return DashStyle.Solid;
					}
				}
			set
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				int dashValue = 0;
				// Inverse of the getter's mapping. Styles outside these five, such as Custom,
				// reach Fail and leave dashValue at 0, so the value that reaches SetAttribute is
				// Solid's code.
				switch(value)
					{
					case DashStyle.Solid :
						dashValue = 0;
						break;
					case DashStyle.Dash :
						dashValue = 1;
						break;
					case DashStyle.Dot :
						dashValue = 2;
						break;
					case DashStyle.DashDot :
						dashValue = 3;
						break;
					case DashStyle.DashDotDot :
						dashValue = 4;
						break;
					default :
						Traceur.Fail(string.Empty);
						break;
					}
				SetAttribute( (int)DocAttributesModel.AttributeId.LineStyle, dashValue );
				}
			}

		public void RemoveLineStyle()
			{
			if(!IsValid)
				{
				throw new System.InvalidOperationException();
				}
			RemoveAttribute( (int)DocAttributesModel.AttributeId.LineStyle );
			}

		public unsafe bool HasFillPatternIndex
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				return ( GetAttribute( (int)DocAttributesModel.AttributeId.FillPattern, null ) );
				}
			}

		public int FillPatternIndex
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				int fillPattern;
				unsafe
					{
					// 0 doubles as the default when no pattern is stored; HasFillPatternIndex
					// tells the two apart.
					return ( GetAttribute( (int)DocAttributesModel.AttributeId.FillPattern, &fillPattern ) ? fillPattern : 0 );
					}
				}
			set
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				SetAttribute( (int)DocAttributesModel.AttributeId.FillPattern, value );
				}
			}

		public void RemoveFillPatternIndex()
			{
			if(!IsValid)
				{
				throw new System.InvalidOperationException();
				}
			RemoveAttribute( (int)DocAttributesModel.AttributeId.FillPattern );
			}
			
		public unsafe bool HasLayer
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				return ( GetAttribute( (int)DocAttributesModel.AttributeId.Layer, null ) );
				}
			}

		public int Layer
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				// -1 when the element has no layer.
				int layer;
				unsafe
					{
					return ( GetAttribute( (int)DocAttributesModel.AttributeId.Layer, &layer ) ? layer : -1 );
					}
				}
			set
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				// -1 is the setter's way to clear the layer and matches the getter's default, so
				// copying Layer from an element with no layer leaves the target with none.
				if( value >= 0 )
					{
					SetAttribute( (int)DocAttributesModel.AttributeId.Layer, value );
					}
				else
					{
					Traceur.Assert( (value == -1) );
					RemoveAttribute( (int)DocAttributesModel.AttributeId.Layer );
					}
				}
			}

		public void RemoveLayer()
			{
			if(!IsValid)
				{
				throw new System.InvalidOperationException();
				}
			RemoveAttribute( (int)DocAttributesModel.AttributeId.Layer );
			}

		public unsafe bool HasProperty( string propertyName )
			{
			if(!IsValid)
				{
				throw new System.InvalidOperationException();
				}
			// A property counts as present only when its record exists and the int at byte offset
			// 4, which every check here uses as its field count, is above zero.
			tag_d2d_prop* prop = FindProperty( propertyName );
			return ( prop != null && ((int*)prop)[1] > 0 );
			}

		public unsafe int GetPropertyValue( string propertyName )
			{
			if(!IsValid)
				{
				throw new System.InvalidOperationException();
				}
			tag_d2d_prop* prop = FindProperty( propertyName );
			if(prop != null && ((int*)prop)[1] >= 1)
				{
				// The pointer to the first field record sits at byte offset 8 of the property
				// record; a field whose first int is 2 holds an int value in its second int.
				tag_d2d_field* field = *(tag_d2d_field**)((byte*)prop + 8);
				if(*(int*)field != 2)
					{
					throw new System.InvalidOperationException();
					}
				else
					{
					return ((int*)field)[1] ;
					}
				}
			else
				{
				throw new System.InvalidOperationException();
				}
			}
			
		public unsafe void SetPropertyValue( string propertyName, int value )
			{
			if(!IsValid)
				{
				throw new System.InvalidOperationException();
				}
			// A missing property is created on demand; it must then have at least one field, and
			// that first field must be tagged 2, or InvalidOperationException is thrown.
			tag_d2d_prop* prop = FindProperty( propertyName );
			if(prop == null)
				{
				prop = CreateProperty( propertyName );
				}
			if(((int*)prop)[1] < 1)
				{
				throw new System.InvalidOperationException();
				}
			tag_d2d_field* field = *(tag_d2d_field**)((byte*)prop + 8);
			if(field != null && *(int*)field == 2)
				{
				((int*)field)[1] = value ;
				}
			else
				{
				throw new System.InvalidOperationException();
				}
			}

		#endregion Accessors and Mutators

		public void ModifyFormat( DocAttributesFormat newFormat )
			{
			// ApplyFormat runs while m_AttributesFormat still holds the old format, so during that
			// call AttributesFormat reports the format being replaced; the field changes only
			// after ApplyFormat returns without throwing.
			ApplyFormat( newFormat );
			this.m_AttributesFormat = newFormat;
			}

		public abstract BaseElementWrapperMem AllocateCopy();
		public abstract void RemoveProperty( string propertyName );
		public abstract void RemoveFillMIAOColorProperty();
		public abstract int GetNodeCount();
		public abstract BaseElementWrapper FindNode( int nodeId );

		public abstract int FindParentId( int nodeId );

		protected void CheckIsValid()
			{
			if(!IsValid)
				{
				throw new System.InvalidOperationException();
				}
			}

		/// <summary>
		/// Replaces the format without calling ApplyFormat, so stored integers are afterwards
		/// decoded with the new format as they stand.
		/// </summary>
		protected void ForceFormat( DocAttributesFormat newFormat )
			{
			this.m_AttributesFormat = newFormat;
			}

		protected abstract void ApplyFormat( DocAttributesFormat newFormat );

		/// <summary>
		/// Returns whether the attribute is stored and, when pAttributeValue is not null, writes
		/// the value there; every Has property passes null.
		/// </summary>
		protected abstract unsafe bool GetAttribute( int attribute, int* pAttributeValue );

		protected unsafe bool HasAttribute( int attribute )
			{
			return GetAttribute( attribute, null );
			}

		protected abstract bool SetAttribute( int attribute, int attributeValue );

		protected abstract void RemoveAttribute( int attribute );

		protected abstract PD2DPROP FindFillMIAOColorProperty();

		protected abstract PD2DPROP CreateFillMIAOColorProperty();


		protected abstract PD2DPROP FindProperty( string propertyName );

		protected abstract PD2DPROP CreateProperty( string propertyName );

		/// <summary>
		/// Returns a pointer to the int value of the first field so callers can read or write it in
		/// place; requires a non-null record with at least one field, the first tagged 2.
		/// </summary>
		protected unsafe int* GetFillMIAOColorIndex(tag_d2d_prop* pProp)
			{
			if(pProp == null)
				{
				throw new System.ArgumentNullException();
				}
			if(((int*)pProp)[1] < 1)
				{
				throw new System.ArgumentException();
				}
			tag_d2d_field* field = *(tag_d2d_field**)((byte*)pProp + 8);
			if(*(int*)field != 2)
				{
				throw new System.ArgumentException();
				}
			return (int*)field + 1;
			}

		protected unsafe double* GetFillMIAOColorSaturation(tag_d2d_prop* pProp)
			{
			if(pProp == null)
				{
				throw new System.ArgumentNullException();
				}
			if(((int*)pProp)[1] < 2)
				{
				throw new System.ArgumentException();
				}
			// The second field starts 16 bytes after the first; tag 3 marks a double stored at
			// byte offset 8 of its field record.
			tag_d2d_field* field = (tag_d2d_field*)((byte*)*(tag_d2d_field**)((byte*)pProp + 8) + 16);
			if(*(int*)field != 3)
				{
				throw new System.ArgumentException();
				}
			return (double*)((byte*)field + 8);
			}

		public unsafe int FillMIAOColorIndex
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				// -1 is returned when the element has no MIAO fill colour property.
				int CIMAOIndex = -1;
				tag_d2d_prop* pProp = FindFillMIAOColorProperty();
				if(pProp != null)
					{
					if(((int*)pProp)[1] < 1)
						{
						throw new System.ArgumentException();
						}
					tag_d2d_field* field = *(tag_d2d_field**)((byte*)pProp + 8);
					if(*(int*)field != 2)
						{
						throw new System.ArgumentException();
						}
					CIMAOIndex = ((int*)field)[1];
					}
				return CIMAOIndex;
				}
			set
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				tag_d2d_prop* pProp = FindFillMIAOColorProperty();
				if(pProp == null)
					{
					// Setting creates the property when missing; the created record must already
					// carry a first field tagged 2, or ArgumentException follows.
					pProp = CreateFillMIAOColorProperty();
					if(pProp == null)
						{
						throw new System.ArgumentNullException();
						}
					}
				if(((int*)pProp)[1] < 1)
					{
					throw new System.ArgumentException();
					}
				tag_d2d_field* field = *(tag_d2d_field**)((byte*)pProp + 8);
				if(*(int*)field != 2)
					{
					throw new System.ArgumentException();
					}
				((int*)field)[1] = value ;
				}
			}

		public unsafe double FillMIAOColorSaturation
			{
			get
				{
				if(!IsValid)
					{
					throw new System.InvalidOperationException();
					}
				// -1 is returned when the element has no MIAO fill colour property.
				double CIMAOSaturation = -1;
				tag_d2d_prop* pProp = FindFillMIAOColorProperty();
				if(pProp != null)
					{
					// Saturation lives in the second field, so two fields are required here while
					// the index needs only one.
					if(((int*)pProp)[1] < 2)
						{
						throw new System.ArgumentException();
						}
					tag_d2d_field* field = (tag_d2d_field*)((byte*)*(tag_d2d_field**)((byte*)pProp + 8) + 16);
					if(*(int*)field != 3)
						{
						throw new System.ArgumentException();
						}
					CIMAOSaturation = *(double*)((byte*)field + 8);
					}
				return CIMAOSaturation;
				}
			set
				{
				if(!IsValid)
					{
					throw new InvalidOperationException();
					}
				tag_d2d_prop* pProp = FindFillMIAOColorProperty();
				if(pProp == null)
					{
					pProp = CreateFillMIAOColorProperty();
					if(pProp == null)
						{
						throw new System.ArgumentNullException();
						}
					}
				if(((int*)pProp)[1] < 2)
					{
					throw new System.ArgumentException();
					}
				tag_d2d_field* field = (tag_d2d_field*)((byte*)*(tag_d2d_field**)((byte*)pProp + 8) + 16);
				if(*(int*)field != 3)
					{
					throw new System.ArgumentException();
					}
				*(double*)((byte*)field + 8) = value;
				}
			}
		}
	}
