/*
 * Gives the assembly one shared entry point to its embedded resources. Localized strings come from
 * a ResourceManager built for the static instance. Raw resource streams are read from the assembly
 * manifest. Callers go through Manager and index it by key, with or without format arguments.
 */
using System.IO;
using System.Reflection;
using System.Resources;
using System.Globalization;  

namespace EVRINO.PSLinker2003.PDSExtension
{
    internal sealed class AssemblyResource
    {	
      #region Constants

      /// <summary>
      /// Appended to the class namespace, so the resource base name becomes
      /// EVRINO.PSLinker2003.PDSExtension.Resources.PSLinker2003PDSExtension.
      /// </summary>
      private const string RES_FILENAME = ".Resources.PSLinker2003PDSExtension";

      #endregion

      #region Singleton
         
      public static AssemblyResource Manager
      {
          get { return oSingleton; }
      } 	

      private static AssemblyResource oSingleton = new AssemblyResource();	
        
      #endregion

      #region Constructors
            
      public AssemblyResource()
      {
          moResManager = new ResourceManager(this.GetType().Namespace + RES_FILENAME, Assembly.GetExecutingAssembly());
      }

      #endregion

      #region Properties

      public string this[string strKey]
      {
          get { return moResManager.GetString(strKey, CultureInfo.CurrentUICulture); }
      }      

      /// <summary>
      /// Looks the key up through the single-key indexer, then formats it with the current UI
      /// culture. A key absent from the resources gives a null format string, which string.Format
      /// rejects.
      /// </summary>
      public string this[string strKey, params object[] oFormatArgs]
      {
          get { return string.Format(CultureInfo.CurrentUICulture, this[strKey], oFormatArgs); }
      }     

      #endregion

      #region Public Methods

      public Stream GetStream(string strName)
      {
          // The name is joined to the namespace with a dot, so "x.xml" is looked up as
          // "EVRINO.PSLinker2003.PDSExtension.x.xml". A resource that is not found gives null.
          return Assembly.GetExecutingAssembly().GetManifestResourceStream(this.GetType().Namespace + "." + strName);
      } 

      #endregion

      #region private variables
            
      private ResourceManager moResManager = null;

      #endregion
   }
}
