using System ;
using System.Collections ;
using System.Data ;
using MindManager ;

namespace EVRINO.PSLinkerAddIn.Components 
{
	/// <summary>
	/// The topic finder walks of MMMapManager: each runs over one project topic and its
	/// sub-topics and hands every topic to its _OnTopicFound callback.
	/// </summary>
	public partial class MMMapManager
	{
		//================================================
		public DataSet GetMapTasks(Document oDocument, Topic oTopic) 
		{
			try 
			{
				// [TASKS OF THE TOPIC'S PROJECT]
				this.SearchProjectTopic(oTopic);
				Topic oProjectTopic = this.SearchProjectTopicResult;
				if (oProjectTopic == null) 
					oProjectTopic = oDocument.CentralTopic;

				moDSTopicFinderResult = this.CreateMapTasksDataSet();
				moDSTopicFinderResult.Tables[0].Columns["MMDocumentGUID"].DefaultValue = oDocument.Guid;

				this.RunTopicFinder(oProjectTopic, new ITopicFinderEvents_TopicFoundEventHandler(GetMapTasks_OnTopicFound));

				return moDSTopicFinderResult;
			}
			catch(ApplicationException appEx) 
			{			
				throw appEx;
			}
			catch(Exception ex) 
			{			
				throw new ApplicationException(CLASSNAME + ex.Message, ex);
			}
		}

		//================================================
		public void RefreshProjectMapLayout(Topic oTopic) 
		{
			if (oTopic == null) 
				return;

			// [LAYOUT OF THE WHOLE PROJECT]
			this.SearchProjectTopic(oTopic);
			Topic oProjectTopic = this.SearchProjectTopicResult;
			if (oProjectTopic == null) 
				oProjectTopic = oTopic;

			this.RunTopicFinder(oProjectTopic, new ITopicFinderEvents_TopicFoundEventHandler(RefreshProjectMapLayout_OnTopicFound));
		}

		//================================================
		private void CreateProjectTopicList(Topic oProjectTopic) 
		{
			// [PSLINKERGUID -> TOPIC]
			mhtProjectTopicList = new Hashtable();

			this.RunTopicFinder(oProjectTopic, new ITopicFinderEvents_TopicFoundEventHandler(CreateProjectTopicList_OnTopicFound));
		}

		//================================================
		private void RunTopicFinder(Topic oStartTopic, ITopicFinderEvents_TopicFoundEventHandler oOnTopicFound) 
		{
			mstrParseTopicErrorMessage = "";
			mbolParsingHasStopped = false;

			moParseTopicFinder = oStartTopic.NewTopicFinder();
			moParseTopicFinder.TopicFound += oOnTopicFound;
			try 
			{
				moParseTopicFinder.Start();
			}
			finally 
			{
				moParseTopicFinder.TopicFound -= oOnTopicFound;
			}

			// A callback that failed has stopped the finder and left its message
			if (mbolParsingHasStopped) 
				throw new ApplicationException(mstrParseTopicErrorMessage);
		}
	}
}
