using System;

using System.Xml;
using EVRINO.PSLinkerAddIn.Components;

namespace EVRINO.PSLinkerAddIn.Components
{
	/// <summary>
	/// Summary description for ProjectStatusData.
	/// </summary>
	public partial class ProjectStatusData
	{
		#region the class variables

		private const string PROJECTSSTATUS_PROJECTID_TAG = "ProjectID";
		private const string PROJECTSSTATUS_PROJECTNAME_TAG = "ProjectName";
		private const string PROJECTSSTATUS_PROJECTTYPE_TAG = "ProjectType";
		private const string PROJECTSSTATUS_ADMINPROJECT_TAG = "AdminProject";
		private const string PROJECTSSTATUS_PROJECTPREFIX_TAG = "ProjectPrefix";
		private const string PROJECTSSTATUS_PROJECTVERSION_TAG = "ProjectVersion";
		private const string PROJECTSSTATUS_PROJECTCHECKEDOUT_TAG = "ProjectCheckedout";
		private const string PROJECTSSTATUS_PROJECTCHECKEDOUTUSER_TAG = "ProjectCheckedoutUser";
		private const string PROJECTSSTATUS_ACCESS_TAG = "Access";
		private const string PROJECTSSTATUS_PROJECTUSERWRITE_TAG = "ProjectUserWrite";
		private const string PROJECTSSTATUS_LASTMODIFIED_TAG = "LastModified";
		private const string PROJECTSSTATUS_PROJECTGUID_TAG = "ProjectGUID";

		private int mintProjectID = 0;
		private string			mstrProjectName = "";
		private int mintProjectType = 0;
		private int mintAdminProject = 0;
		private string			mstrProjectPrefix = "";
		private string			mstrProjectVersion = "";
		private bool			mbolProjectCheckedout = false;
		private string			mstrProjectCheckedoutUser = "";
		private bool			mbolAccess = false;
		private bool			mbolProjectUserWrite = false;
		private System.DateTime mdatLastModified;
		private string			mstrProjectGUID = "";

		#endregion

		#region the class public properties

		/// <summary>
		/// Gets/sets the project id
		/// </summary>
		public int ProjectID
		{
			get{return mintProjectID;}
			set{mintProjectID = value;}
		}

		/// <summary>
		/// Gets/sets the project name.
		/// </summary>
		public string ProjectName
		{
			get{return mstrProjectName;}
			set{mstrProjectName = value;}
		}

		/// <summary>
		/// Gets/sets the project type.
		/// </summary>
		public int ProjectType
		{
			get{return mintProjectType;}
			set{mintProjectType = value;}
		}

		/// <summary>
		/// Gets/sets if  the project is an admin project.
		/// </summary>
		public int AdminProject
		{
			get{return mintAdminProject;}
			set{mintAdminProject = value;}
		}

		/// <summary>
		/// Gets/sets the project prefix.
		/// </summary>
		public string ProjectPrefix
		{
			get{return mstrProjectPrefix;}
			set{mstrProjectPrefix = value;}
		}

		/// <summary>
		/// Gets/sets the project version name.
		/// </summary>
		public string ProjectVersion
		{
			get{return mstrProjectVersion;}
			set{mstrProjectVersion = value;}
		}

		/// <summary>
		/// Gets/sets the project checked out flag.
		/// </summary>
		public bool ProjectCheckedout
		{
			get{return mbolProjectCheckedout;}
			set{mbolProjectCheckedout = value;}
		}

		/// <summary>
		/// Gets/sets the project checked out user name
		/// </summary>
		public string ProjectCheckedoutUser
		{
			get{return mstrProjectCheckedoutUser;}
			set{mstrProjectCheckedoutUser = value;}
		}

		/// <summary>
		/// Gets/sets the project access for the current user.
		/// </summary>
		public bool Access
		{
			get{return mbolAccess;}
			set{mbolAccess = value;}
		}

		/// <summary>
		/// Gets/sets the write-access for the current user.
		/// </summary>
		public bool ProjectUserWrite
		{
			get{return mbolProjectUserWrite;}
			set{mbolProjectUserWrite = value;}
		}

		/// <summary>
		/// Gets/sets the last modified date.
		/// </summary>
		public System.DateTime LastModified
		{
			get{return mdatLastModified;}
			set{mdatLastModified = value;}
		}

		/// <summary>
		/// Gets/sets the project GUID.
		/// </summary>
		public string ProjectGUID
		{
			get{return mstrProjectGUID;}
			set{mstrProjectGUID = value;}
		}

		#endregion

		#region the class private properties

		EVRINO.PSLinker2003.PDSConversionHelper.PDSConversion moPDSConversion = null;

		#endregion

		//=========================================================================
		/// <summary>
		/// The default contructor
		/// </summary>
		//=========================================================================
		public ProjectStatusData()
		{
			Clear();
			moPDSConversion = new EVRINO.PSLinker2003.PDSConversionHelper.PDSConversion();
		}

		//=========================================================================
		/// <summary>
		/// The constructor that accepts a xml document as argument. 
		/// This xml document must be a project status reply.
		/// </summary>
		//=========================================================================
		public ProjectStatusData(System.Xml.XmlDocument oXmlDocument)
		{
			Clear();
			moPDSConversion = new EVRINO.PSLinker2003.PDSConversionHelper.PDSConversion();
			ParsePDSReply(oXmlDocument);
		}

		//=========================================================================
		/// <summary>
		/// Parses the xml document of a project status reply.
		/// Sets the public vars with its content.
		/// </summary>
		//=========================================================================
		private void ParsePDSReply(System.Xml.XmlDocument oXmlDocument)
		{
			System.Xml.XmlNode oXmlNodeProject;

			try
			{
				Clear();

				oXmlNodeProject=oXmlDocument.SelectSingleNode("/Reply/ProjectsStatus/Project");
				mintProjectID=int.Parse(oXmlNodeProject.SelectSingleNode(PROJECTSSTATUS_PROJECTID_TAG).InnerXml);
				mstrProjectName=oXmlNodeProject.SelectSingleNode(PROJECTSSTATUS_PROJECTNAME_TAG).InnerText;
				mintProjectType=int.Parse(oXmlNodeProject.SelectSingleNode(PROJECTSSTATUS_PROJECTTYPE_TAG).InnerXml);
				mintAdminProject=int.Parse(oXmlNodeProject.SelectSingleNode(PROJECTSSTATUS_ADMINPROJECT_TAG).InnerXml);
				mstrProjectPrefix=oXmlNodeProject.SelectSingleNode(PROJECTSSTATUS_PROJECTPREFIX_TAG).InnerXml;
				mstrProjectVersion=oXmlNodeProject.SelectSingleNode(PROJECTSSTATUS_PROJECTVERSION_TAG).InnerXml;

				mbolProjectCheckedout=oXmlNodeProject.SelectSingleNode(PROJECTSSTATUS_PROJECTCHECKEDOUT_TAG).InnerXml.Equals("1") ? true:false;
				System.Xml.XmlNode oXmlNodeCheckedoutUser = oXmlNodeProject.SelectSingleNode(PROJECTSSTATUS_PROJECTCHECKEDOUTUSER_TAG);
				if (oXmlNodeCheckedoutUser != null)
				{
					mstrProjectCheckedoutUser = oXmlNodeCheckedoutUser.InnerXml;
				}
				mbolAccess=moPDSConversion.NumToBool(int.Parse(oXmlNodeProject.SelectSingleNode(PROJECTSSTATUS_ACCESS_TAG).InnerXml));
				mbolProjectUserWrite=moPDSConversion.NumToBool(int.Parse(oXmlNodeProject.SelectSingleNode(PROJECTSSTATUS_PROJECTUSERWRITE_TAG).InnerXml));
				mdatLastModified = moPDSConversion.PDSDate2NetDateTime( oXmlNodeProject.SelectSingleNode(PROJECTSSTATUS_LASTMODIFIED_TAG).InnerXml );

				mstrProjectGUID=oXmlNodeProject.SelectSingleNode( PROJECTSSTATUS_PROJECTGUID_TAG ).InnerXml;
			}
			catch( System.Exception oEx )
			{
				throw new System.ApplicationException( AssemblyResource.Manager["RES_ErrParseProjectStatusReply"] + "\n" + oEx.Message, oEx );
			}
		}
	}

}
