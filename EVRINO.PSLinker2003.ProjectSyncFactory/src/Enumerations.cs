/*
 * Numbered codes for the server and client systems that the synchronizer factories accept when
 * creating synchronizers.
 */
namespace EVRINO.PSLinker2003.ProjectSyncFactory
{
	public enum enumProjectServerSystems {enmProject2003Server=1}
	public enum enumProjectClientSystems {enmProject2003Professional =2,
										 enmProject2000Professional=3,
										 enmProject98Professional =4};
}
