/*
 * Puts twelve project status fields back to zero, empty strings, false or DateTime.MinValue, the
 * values an empty reply leaves.
 */
using System;

namespace EVRINO.PSLinkerAddIn.Components
{
	public partial class ProjectStatusData
	{
		//=========================================================================
		/// <summary>
		/// Resets all values to those of an empty reply.
		/// </summary>
		//=========================================================================
		private void Clear()
		{
			mintProjectID = 0;
			mstrProjectName = "";
			mintProjectType = 0;
			mintAdminProject = 0;
			mstrProjectPrefix = "";
			mstrProjectVersion = "";
			mbolProjectCheckedout = false;
			mstrProjectCheckedoutUser = "";
			mbolAccess = false;
			mbolProjectUserWrite = false;
			// DateTime is a value type and cannot hold null, so its lowest value takes the place
			// of an empty date.
			mdatLastModified = DateTime.MinValue;
			mstrProjectGUID = "";
		}
	}
}
