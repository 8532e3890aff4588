using System;
using System.Runtime.InteropServices;

namespace D2Engine;

/// <summary>
/// La classe MyAssembly permet d'initialiser l'assemblage compilé de D2Engine.
/// </summary>
public sealed partial class MyAssembly
{
	/// <summary>
	/// Obtient la valeur <code>true</code> si D2Engine est déjà initialisé. Dans le cas contraire, la valeur obtenue est <code>false</code>.
	/// </summary>
	public static bool IsInitialized
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get { return m_IsInitialized; }
	}

	/// <summary>
	/// Effectue des instructions d'initialisation de l'assemblage D2Engine.
	/// </summary>
	/// <returns>Retourne la valeur <code>true</code> si l'initialisation s'est bien déroulée ou <code>false</code> dans le cas contraire.</returns>
	/// <remarks>
	/// <p>
	/// Cette méthode doit être appelée au moins une fois afin de pouvoir utiliser l'assemblage D2Engine.
	/// </p>
	/// <p>
	/// Il est inutile d'effectuer un nouvel appel si l'assemblage est déjà initialisé.
	/// </p>
	/// </remarks>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool Initialize()
	{
		// The parts are opened in this order. The first non-zero return stops here with
		// IsInitialized still false, and parts already opened stay open.
		if (GR2open(1) != 0)
		{
			Commun.Various.Traceur.Error("Echec de GR2open()");
			return false;
		}

		if (D2Uopen() != 0)
		{
			Commun.Various.Traceur.Error("Echec de D2Uopen()");
			return false;
		}

		if (D2Lopen() != 0)
		{
			Commun.Various.Traceur.Error("Echec de D2Lopen()");
			return false;
		}

		if (D2Xopen() != 0)
		{
			Commun.Various.Traceur.Error("Echec de D2Xopen()");
			return false;
		}

		*GR2isopengl = 1;
		// Set only after all four opens return 0; CheckIsInitialized depends on this flag.
		m_IsInitialized = true;
		return m_IsInitialized;
	}

	/// <summary>
	/// Effectue des instructions de terminaison de l'assemlage D2Engine.
	/// </summary>
	public static unsafe void Terminate()
	{
		// The shared default file is disposed before the engine parts are closed. The parts close
		// in the reverse of their opening order.
		if (m_DefaultFile != null)
		{
			m_DefaultFile?.Dispose();
			m_DefaultFile = null;
		}

		D2Xclose();
		D2PAclose(0);
		D2Lclose();
		D2Uclose();
		GR2close();
	}

	internal static D2File DefaultFile
	{
		get
		{
			// Created on first access and reused until Terminate sets it back to null.
			if (m_DefaultFile == null)
				m_DefaultFile = new D2File();
			return m_DefaultFile;
		}
	}

	internal static void CheckIsInitialized()
	{
		// Element wrappers call this in their constructor, so nothing reaches the engine before
		// Initialize succeeds.
		if (!m_IsInitialized)
		{
			Commun.Various.Traceur.Error("D2Engine est utilisé avant d'être initialisé");
			throw new InvalidOperationException();
		}
	}

	static bool m_IsInitialized= false;
	static D2File m_DefaultFile= null;
}
