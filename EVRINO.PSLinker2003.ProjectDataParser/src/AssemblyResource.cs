namespace EVRINO.PSLinker2003.ProjectDataParser 
{
  using System.Globalization;
  using System.IO;
  using System.Reflection;
  using System.Resources;

  /// <summary>
  /// Hilfsklasse zum Einbinden von Resourcen ins Assembly.
  /// </summary>
  /// <threadsafety static="true" instance="false" />
  /// <remarks>
  /// <para>Als Grundlage für den Namen der RESX-Ressource wird der Namespace ermittelt.
  /// Dieser wird dann um <c>.Resources.ProjectDataParser</c> erweitert und unter 
  /// der aktuellen Assembly gesucht.</para>
  /// <para>Erläuterung: RESX-Ressource wird immer innerhalb eines Unterverzeichnisse <c>Resources</c>
  /// im Projekt erwartet. Ist dieses Verzeichnis nicht das Root des Projekts, so wird auch
  /// der relative Pfad zu diesem Unterverzeichnis als Suchkriterium benutzt, wobei 
  /// Verzeichnis-Separatoren in Punkte "." umgewandelt werden.</para>
  /// </remarks>
  internal sealed class AssemblyResource
  {
    private const string RES_FILENAME = ".Resources.ProjectDataParser";

    private static AssemblyResource oSingleton = new AssemblyResource();

    private ResourceManager moResManager = null;

    /// <summary>
    /// Gibt die Singleton-Instanz von <see cref="AssemblyResource"/> zurück.
    /// </summary>
    public static AssemblyResource Manager
    {
      get { return oSingleton; }
    }

    /// <summary>
    /// Initialisiert die Klasse.
    /// </summary>
    public AssemblyResource()
    {
      moResManager = new ResourceManager( base.GetType().Namespace + RES_FILENAME, Assembly.GetExecutingAssembly() );
    }

    #region [Public Instance Indexer(s)]

    /// <summary>
    /// Zugriff auf eine Ressource.
    /// </summary>
    /// <param name="strKey">Der gewünschte Schlüssel zur Ressource.</param>
    public string this[string strKey]
    {
      get { return moResManager.GetString( strKey, CultureInfo.CurrentUICulture ); }
    }

    /// <summary>
    /// Zugriff auf eine komplexere Ressource.
    /// </summary>
    /// <param name="strKey">Der gewünschte Schlüssel zur Ressource.</param>
    /// <param name="oFormatArgs">Die einzusetzenden Daten für die Stellvertreter.</param>
    public string this[string strKey, params object[] oFormatArgs]
    {
      get { return string.Format( CultureInfo.CurrentUICulture, this[strKey], oFormatArgs ); }
    }

    #endregion

    /// <summary>
    /// Ermittelt einen Verweis auf einen Ressource-Stream im Assembly.
    /// </summary>
    /// <param name="strName">Der gewünschte Name relativ zum Namespace dieser Klasse.</param>
    /// <returns>Eine <see cref="Stream"/>-Instanz.</returns>
    public Stream GetStream( string strName )
    {
      return Assembly.GetExecutingAssembly().GetManifestResourceStream( base.GetType().Namespace + "." + strName );
    }
  }
}
