/*
 * Static range checks on geometry, text and style values, each written as a Verify method that
 * returns a bool and a Check method that throws a plain Exception with a French message when the
 * value is rejected. Limits come from DefaultSettings, so changing those settings changes what
 * these methods accept. VerifyBoundaries and VerifyDistance log a warning through Traceur before
 * returning false, and in both a MaximumDistance of double.MaxValue turns off the upper-bound
 * test.
 */
using System;
using Commun.MyMath;
using Commun.Various;

namespace GenericEngine
	{
	public sealed class Constraint
		{
		public static bool VerifyBoundaries( Vect2D point )
			{
			bool valid = true;
			// Squared length is compared with the squared limit, so no square root is taken.
			double localLength2 = point.Length2;

			if(DefaultSettings.MaximumDistance != double.MaxValue)
				{
				if(localLength2 > (DefaultSettings.MaximumDistance * DefaultSettings.MaximumDistance))
					{
					Traceur.Warning( "Point hors limites." );
					valid = false;
					}
				}
			return valid;
			}

		public static void CheckBoundaries( Vect2D point )
			{
			if(!VerifyBoundaries(point))
				{
				throw new Exception( "Point trop loin" );
				}
			}

		public static bool VerifyDistance( Vect2D p0, Vect2D p1 )
			{
			bool valid = true;
			double ld = p0.Distance2( p1 );

			// Points closer than MinimumDistance fail here, and the upper test is reached only
			// when this one passes.
			if(ld < (DefaultSettings.MinimumDistance * DefaultSettings.MinimumDistance))
				{
				Traceur.Warning( "Points trop près." );
				valid = false;
				}
			else
			if(DefaultSettings.MaximumDistance != double.MaxValue)
				{
				// Quartering the squared distance halves the distance, so the pair fails only when
				// more than twice MaximumDistance apart: with a limit of 10, points 22 apart give
				// 484 × 0.25 = 121 > 100 and fail, while points 19 apart give 90.25 and pass.
				if((ld * 0.25) > (DefaultSettings.MaximumDistance * DefaultSettings.MaximumDistance))
					{
					Traceur.Warning( "Points trop éloignés." );
					valid = false;
					}
				}
			return valid;
			}

		public static void CheckDistance( Vect2D p0, Vect2D p1 )
			{
			if(!VerifyDistance(p0, p1))
				{
				throw new Exception( "Points trop éloignés l'un de l'autre" );
				}
			}

		public static bool VerifyBoundariesAndDistance( Vect2DCollection points )
			{
			bool valid = true;

			// A null collection counts as valid. Each point is bounds-checked and then compared
			// with the point before it, and the loop stops at the first failure, so at most one
			// warning is logged.
			if(points != null)
				{
				int n = points.Count;
				for(int i = 0; i < n; i++)
					{
					if(!VerifyBoundaries(points[i]))
						{
						valid = false;
						break;
						}
					if(i > 0)
						{
						if(!VerifyDistance(points[i - 1], points[i]))
							{
							valid = false;
							break;
							}
						}
					}
				}
			return valid;
			}

		public static void CheckBoundariesAndDistance( Vect2DCollection points )
			{
			if(!VerifyBoundariesAndDistance(points))
				{
				throw new Exception( "Points trop loins ou trop éloignés les uns des autres" );
				}
			}

		public static bool VerifyLineWidth( double width )
			{
			// NaN fails because every comparison with it is false; zero fails too.
			return ((width > 0.0));
			}

		public static void CheckLineWidth( double width )
			{
			if(!(width > 0.0))
				{
				throw new Exception( "Epaisseur TOP invalide" );
				}
			}

		public static bool VerifyTextHeight( double height )
			{
			return (height >= DefaultSettings.MinimumTextHeight);
			}

		public static void CheckTextHeight( double height )
			{
			if(!(height >= DefaultSettings.MinimumTextHeight))
				{
				throw new Exception( "Epaisseur invalide" );
				}
			}

		public static bool VerifyString( string text )
			{
			// Null and empty strings both fail; whitespace-only text passes.
			return (text != null && text.Length > 0);
			}

		public static void CheckString( string text )
			{
			if(!VerifyString(text))
				{
				throw new Exception( "Texte vide ou null" );
				}
			}

		public static bool VerifyFontNumber( int fontNumber )
			{
			// Font numbers run from 0 to MaximumTopFontIndex, both ends included.
			return (fontNumber >= 0 && fontNumber <= DefaultSettings.MaximumTopFontIndex);
			}

		public static void CheckFontNumber( int fontNumber )
			{
			if(!(fontNumber >= 0 && fontNumber <= DefaultSettings.MaximumTopFontIndex))
				{
				throw new Exception( "Numéro de fonte TOP invalide" );
				}
			}

		public static bool VerifyLength( double length )
			{
			// Both ends are inclusive: a length exactly MinimumDistance or MaximumDistance passes.
			return (length >= DefaultSettings.MinimumDistance && length <= DefaultSettings.MaximumDistance);
			}

		public static void CheckLength( double length )
			{
			if(!(length >= DefaultSettings.MinimumDistance && length <= DefaultSettings.MaximumDistance))
				{
				throw new Exception( "Longueur trop petite" );
				}
			}

		public static bool VerifyNormalized( double normalized )
			{
			return (normalized >= 0.0 && normalized <= 1.0);
			}

		public static void CheckNormalized( double normalized )
			{
			if(!(normalized >= 0.0 && normalized <= 1.0))
				{
				throw new Exception( "Nombre normalisé hors limites" );
				}
			}

		public static bool VerifyPositive( double real )
			{
			return (real >= 0.0);
			}

		public static void CheckPositive( double real )
			{
			if(!(real >= 0.0))
				{
				throw new Exception( "Nombre négatif" );
				}
			}

		public static bool VerifyAngle( double angle )
			{
			// Half-open range: 0 passes and 2π itself fails, while VerifySweepAngle accepts up to
			// ±2π inclusive in either direction.
			return (angle >= 0.0 && angle < 2.0 * Math.PI);
			}

		public static void CheckAngle( double angle )
			{
			if(!(angle >= 0.0 && angle < 2.0 * Math.PI))
				{
				throw new Exception( "Angle hors limites" );
				}
			}

		public static bool VerifySweepAngle( double sweepAngle )
			{
			return (Math.Abs(sweepAngle) <= 2.0 * Math.PI);
			}

		public static void CheckSweepAngle( double sweepAngle )
			{
			if(!(Math.Abs(sweepAngle) <= 2.0 * Math.PI))
				{
				throw new Exception( "Différentiel d'angle hors limites" );
				}
			}

		public static bool VerifyPatternIndex( int patternIndex )
			{
			// Accepts 0 to 2999 and 65536 upward; 3000 to 65535 is rejected, as is any negative
			// index.
			return (patternIndex >= 0 && (patternIndex < 3000 || patternIndex >= 65536));
			}

		public static void CheckPatternIndex( int patternIndex )
			{
			if(!(patternIndex >= 0 && (patternIndex < 3000 || patternIndex >= 65536)))
				{
				throw new Exception( "Index de pattern TOP invalide" );
				}
			}
		}
	}
