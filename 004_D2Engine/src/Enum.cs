/*
 * Declares the enumerations used by the 2D engine structures. They cover element kinds, text and
 * dimension alignment, arrow and dimension tip drawing, NURBS mode and degree, pick methods and a
 * list of export versions.
 */
using System;

namespace D2Engine
{
	public enum AutocadVersion
	{
		Autocad2007,
		Autocad2004,
		Autocad2000,
		Autocad14
	}
	public enum D2ArrowHeadType
	{
		None,
		Arrow,
		Point,
		Circle,
		Triangle,
		TriFull
	}
	public enum D2ArrowType
	{
		Simple,
		Double,
		Bend
	}
	/// <summary>
	/// Enumère les formats d'affichage des angles.
	/// </summary>
	public enum D2DimensAngularTextFormat
	{
		DMS,
		Degree,
		Gradient
	}
	public enum D2DimensHAlignment
	{
		Left,
		Centre,
		Right
	}
	public enum D2DimensTipDrawing
	{
		None,
		Arrow,
		Line,
		Point,
		Circle,
		HatchedArrow,
		PlainArrow
	}
	public enum D2DimensTipLineDrawing
	{
		None,
		Full,
		Partial
	}
	public enum D2DimensType
	{
		Linear,
		Angular
	}
	public enum D2DimensVAlignment
	{
		Above,
		Centre,
		Under
	}
	public enum D2ElementType
	{
		Point,
		Line,
		Polygon,
		Circle,
		Ellipse,
		CompCurve,
		Area,
		Text,
		TrueType,
		Dimension,
		Set,
		Image,
		BSpline,
		Nurbs,
		Arrow
	}
	/// <summary>
	/// D2TextStruct stores these alignments as integers in the native text record, so the member
	/// order is part of that format.
	/// </summary>
	public enum D2TextHAlignment
	{
		Left,
		Center,
		Right
	}
	public enum D2TextVAlignment
	{
		Top,
		Cap,
		Half,
		Base,
		Bottom
	}
	/// <summary>
	/// D2NurbsStruct writes these as their integer values, Second as 0 and Third as 1, so
	/// reordering the members changes what the native record holds.
	/// </summary>
	public enum NurbsDegree
	{
		Second,
		Third
	}
	public enum NurbsMode
	{
		Interpolation,
		Control
	}
	public enum PickMethod
	{
		Complete,
		Partial
	}
}
