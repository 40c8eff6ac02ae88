/*
 * Maps a project-server kind to a synchronizer object, so callers can get one without naming the
 * concrete class. Errors that are not ApplicationException are wrapped with the class prefix and a
 * localized message.
 */
using System;

using EVRINO.PSLinker2003.ProjectSyncFactory;
using EVRINO.PSLinker2003.ProjectServer2003Synchronizer;

namespace EVRINO.PSLinker2003.PDSExtension
{
	public class PSLinkerProjectSynchronizerServerFactory : ProjectSynchronizerFactory 
	{
		private const string CLASSNAME = "[PSLinkerProjectSynchronizerServerFactory] ";
		public PSLinkerProjectSynchronizerServerFactory() 
		{
		}

		/// <summary>
		/// Only enmProject2003Server yields a ProjectServer2003ProjectSynchronizer.
		/// </summary>
		public override ProjectSynchronizer CreateProjectSynchronizer(enumProjectServerSystems enmProjectSystem)
		{
			ProjectSynchronizer oSync;
			try 
			{
				switch(enmProjectSystem)
				{
					case enumProjectServerSystems.enmProject2003Server:
						oSync = new ProjectServer2003ProjectSynchronizer(); 
						break;
					// Any other enum value returns null rather than throwing, so callers must
					// check the result.
					default:
						oSync = null;
						break;
				}
			}
			catch(ApplicationException ex)
			{
				throw ex;
			}
			catch(Exception ex)
			{
				throw new ApplicationException (CLASSNAME + AssemblyResource.Manager["RES_ERR_CreateProjectSynchronizer", new object[] {"ProjectServer2003ProjectSynchronizer"}] + ex.Message, ex);
			}
			return oSync;
		}
	}
}
