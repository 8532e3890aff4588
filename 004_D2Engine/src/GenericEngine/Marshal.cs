/*
 * Converts a native tag_b2 box pointer into a managed Box2D, field by field.
 */
using Commun.MyMath;
using D2Engine;

namespace GenericEngine;

internal partial class Marshal
{
	public static unsafe Box2D ToBox2D(tag_b2* box)
	{
		return new Box2D(box->xmin, box->ymin, box->xmax, box->ymax);
	}
}
