using System;
using static Module1;
using GenericEngine;

namespace D2Engine;

/// <summary>
/// Représente la classe document D2Engine.
/// </summary>
/// <remarks>
/// Pour créer un nouveau document, utilisez son interface <see cref="GenericEngine.IDoc" />.
/// </remarks>
public sealed partial class D2Doc : BaseDoc
{
	private unsafe CMIAODoc2D* m_pDoc2D = NewDoc2D();

	internal unsafe CMIAODoc2D* pDoc2D
	{
		get { return m_pDoc2D; }
	}

	public sealed override unsafe nint GetCBaseDoc()
	{
		nint ret = new IntPtr(pDoc2D);

		// Keeps this wrapper reachable until the native pointer has been read, so the garbage
		// collector cannot collect it during the call; the other methods end the same way.
		GC.KeepAlive(this);

		return ret;
	}

	protected sealed override unsafe void DeleteVisu()
	{
		var num = pDoc2D->displayers.num;

		// The loop starts at 1, so the displayer at index 0 is never toggled out; every other one
		// is.
		for(int i= 1; i < num; i++)
			D2list_toggle_out(pDoc2D, i);

		GC.KeepAlive(this);
	}

	protected sealed override unsafe void SetActiveView(BaseView view)
	{
		pDoc2D->m_D2DMIAOView.active_view.Set(view); // Attention, la manipulation d'un CMimePtr necessite la gestion au niveau d'Atomic

		GC.KeepAlive(this);
	}

	protected sealed override unsafe BaseView GetActiveView()
	{
		// Attention, la manipulation d'un CMimePtr necessite la gestion au niveau d'Atomic
		var ret= pDoc2D->m_D2DMIAOView.active_view.Get();

		GC.KeepAlive(this);

		return ret;
	}

	protected sealed override unsafe void CreateList(int label)
	{
		D2list_toggle_in(pDoc2D, label);

		GC.KeepAlive(this);
	}

	protected sealed override unsafe void DeleteList(int label)
	{
		D2list_toggle_out(pDoc2D, label);

		GC.KeepAlive(this);
	}

	protected sealed override unsafe void ResetElementList()
	{
		D2first_reset_list(pDoc2D);

		GC.KeepAlive(this);
	}

	protected sealed override unsafe void DrawProject(Commun.MyMath.Box2D projectWindow, Commun.MyMath.Box2D viewPort)
	{
		if (projectWindow == null || viewPort == null)
			throw new ArgumentNullException();

		tag_project2dcontext* pProject2DContext = &pDoc2D->m_Project2Dcontext;

		// The selected, lock, hidden and frozen layers are saved here and restored in the outer
		// finally, so the document keeps them even when drawing throws.
		var saveSelectedLayer= pProject2DContext->selected_layer;
		var saveLockLayer= pProject2DContext->lock_layer;
		var saveHiddenLayer= pProject2DContext->hidden_layer;
		var saveFrozenLayer= pProject2DContext->frozen_layer;

		// Layer filters are cleared so that the whole project is drawn.
		pProject2DContext->selected_layer= 0;
		pProject2DContext->lock_layer= 0;
		pProject2DContext->hidden_layer= 0;
		pProject2DContext->frozen_layer= 0;

		try
		{
			tag_project2dcontext* pProject2Dcontext = &pDoc2D->m_Project2Dcontext;
			Commun.Various.Traceur.Assert(pProject2Dcontext->visuregen == 1);

			// visuregen must be 1 on entry. It is cleared while drawing and set back to 1 in the
			// outer finally on every path.
			if (pProject2Dcontext->visuregen == 1)
			{
				pProject2Dcontext->visuregen= 0;

				try
				{
					// The order is: regenerate, set the window, set the viewport, set the draw
					// mode, then draw.
					D2Dvisuregen(pDoc2D);
					tag_b2 window = Marshal.ToB2(projectWindow);
					GR2window(&window, pDoc2D);
					tag_b2 viewPort2 = Marshal.ToB2(viewPort);
					GR2viewport(&viewPort2, pDoc2D);
					GR2setdrawmode(1, pDoc2D);
					GR2drawall(pDoc2D);
				}
				catch (Exception ex)
				{
					throw new Exception();
				}
				finally
				{
					// Runs after every draw attempt, whether it succeeded or threw.
					GR2studeleteall(pDoc2D);
				}
			}
		}
		catch (Exception ex)
		{
			throw new Exception();
		}
		finally
		{
			pDoc2D->m_Project2Dcontext.visuregen = 1;
			pProject2DContext->frozen_layer= saveFrozenLayer;
			pProject2DContext->selected_layer= saveSelectedLayer;
			pProject2DContext->lock_layer= saveLockLayer;
			pProject2DContext->hidden_layer= saveHiddenLayer;
		}

		GC.KeepAlive(this);
	}
}
