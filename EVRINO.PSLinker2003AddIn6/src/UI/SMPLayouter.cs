/*
 * Applies preset MindManager formatting to map topics. Each public method casts the given Topic to
 * ITopic, then sets shapes, fill, font, boundary or custom icons, and wraps any failure in an
 * ApplicationException. The methods share no state beyond the CLASSNAME prefix.
 * SetTaskSMPMilestoneDefaultLayout first runs SetTaskSMPDefaultLayout and then adds its icon. Icon
 * paths are AppConfiguration.InstallPath joined directly to a file name, so InstallPath must
 * already end with a path separator.
 */
using System;

using EVRINO.PSLinkerAddIn.Configuration;

namespace EVRINO.PSLinkerAddIn.UI
{
	/// <summary>
	/// Sets the default shapes, colours, boundaries and icons of map topics.
	/// </summary>
	public class SMPLayouter
	{
		/// <summary>
		/// Prefix put at the start of every wrapped error message so the failing class can be
		/// identified.
		/// </summary>
		private const string			CLASSNAME				= "[SMPLayouter] ";

		/// <summary>
		/// Constructor
		/// </summary>
		public SMPLayouter()
		{
		}


		public void SetProjectSMPDefaultLayout(MindManager.Topic oTopic)
		{
			try
			{
				MindManager.ITopic	oITopic2	= (MindManager.ITopic)oTopic;

				// SetTypes takes the standard, floating and callout shapes in that order. Here the
				// standard and callout shapes are rounded, and the floating shape is a plain
				// rectangle.
				oITopic2.Shape.SetTypes(MindManager.MmStandardTopicShape.mmStandardTopicShapeRoundedRectangle,  MindManager.MmFloatingTopicShape.mmFloatingTopicShapeRectangle, MindManager.MmCalloutTopicShape.mmCalloutTopicShapeRoundedRectangleBalloon);

				// ARGB 255,255,255,255 is opaque white.
				oITopic2.FillColor.SetARGB(255, 255, 255, 255);

				oITopic2.AllIcons.AddCustomIcon(EVRINO.PSLinkerAddIn.Configuration.AppConfiguration.InstallPath + "Project.gif", true);

				MindManager.Boundary	oBoundary	= oITopic2.CreateBoundary();

				// An alpha of 100 out of 255 is about 39% opacity, so the blue fill is
				// translucent. The line below uses the same RGB values at full opacity.
				oBoundary.FillColor.SetARGB(100, 91, 165, 249);

				oBoundary.LineColor.SetARGB(255, 91, 165, 249);

				oBoundary.LineDashStyle	= MindManager.MmLineDashStyle.mmLineDashStyleLongDash;

				oBoundary.LineWidth		= 1.0f;

				oBoundary.Shape			= MindManager.MmBoundaryShape.mmBoundaryShapeRectangle;
			}
			catch(Exception ee)
			{
				// The caught exception becomes the InnerException, and its message is appended
				// after a newline. The caller sees the prefix, the localized text and the cause.
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETTOPICLAYOUT"] + "\n" + ee.Message, ee);
			}
		}


		public void SetProjectListSMPDefaultLayout(MindManager.Topic oTopic)
		{
			try
			{
				MindManager.ITopic	oITopic2	= (MindManager.ITopic)oTopic;

				// Unlike the project layout, every shape is a plain rectangle and the fill colour
				// is left unchanged.
				oITopic2.Shape.SetTypes(MindManager.MmStandardTopicShape.mmStandardTopicShapeRectangle, MindManager.MmFloatingTopicShape.mmFloatingTopicShapeRectangle, MindManager.MmCalloutTopicShape.mmCalloutTopicShapeRectangle);

				oITopic2.AllIcons.AddCustomIcon(EVRINO.PSLinkerAddIn.Configuration.AppConfiguration.InstallPath + "Project.gif", true);

				MindManager.Boundary	oBoundary	= oITopic2.CreateBoundary();

				oBoundary.FillColor.SetARGB(100, 91, 165, 249);

				oBoundary.LineColor.SetARGB(255, 91, 165, 249);

				oBoundary.LineDashStyle	= MindManager.MmLineDashStyle.mmLineDashStyleLongDash;

				oBoundary.LineWidth		= 1.0f;

				oBoundary.Shape			= MindManager.MmBoundaryShape.mmBoundaryShapeRectangle;
			}
			catch(Exception ee)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETTOPICLAYOUT"] + "\n" + ee.Message, ee);
			}
		}


		public void SetTaskSMPDefaultLayout(MindManager.Topic oTopic)
		{
			try
			{
				MindManager.ITopic	oITopic2	= (MindManager.ITopic)oTopic;

				// All three shapes are set to None so the task shows as bare text.
				oITopic2.Shape.SetTypes(MindManager.MmStandardTopicShape.mmStandardTopicShapeNone, MindManager.MmFloatingTopicShape.mmFloatingTopicShapeNone, MindManager.MmCalloutTopicShape.mmCalloutTopicShapeNone);

				// Delete is only called when a boundary exists, so a topic without one is left as
				// it is.
				if(oITopic2.HasBoundary)
				{
					oITopic2.Boundary.Delete();
				}

				oITopic2.Font.Size = 8.0f;
			}
			catch(Exception ee)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETTOPICLAYOUT"] + "\n" + ee.Message, ee);
			}
		}


		public void SetTaskSMPLevel1DefaultLayout(MindManager.Topic oTopic)
		{
			try
			{
				MindManager.ITopic	oITopic2	= (MindManager.ITopic)oTopic;

				// The floating shape is a line here, while the standard and callout shapes are
				// rectangles.
				oITopic2.Shape.SetTypes(MindManager.MmStandardTopicShape.mmStandardTopicShapeRectangle, MindManager.MmFloatingTopicShape.mmFloatingTopicShapeLine, MindManager.MmCalloutTopicShape.mmCalloutTopicShapeRectangle);

				oITopic2.Font.Size = 8.0f;

				oITopic2.Font.Bold = true;

				MindManager.Boundary	oBoundary	= oITopic2.CreateBoundary();

				oBoundary.FillColor.SetARGB(100, 91, 165, 249);

				oBoundary.LineColor.SetARGB(255, 91, 165, 249);

				oBoundary.LineDashStyle	= MindManager.MmLineDashStyle.mmLineDashStyleLongDash;

				oBoundary.LineWidth		= 1.0f;

				oBoundary.Shape			= MindManager.MmBoundaryShape.mmBoundaryShapeRectangle;
			}
			catch(Exception ee)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETTOPICLAYOUT"] + "\n" + ee.Message, ee);
			}
		}


		public void SetTaskSMPMilestoneDefaultLayout(MindManager.Topic oTopic)
		{
			try
			{
				// The task layout runs first, so a milestone also loses its shapes and boundary
				// and gets the 8 pt font. A failure in that call is already wrapped once, so it
				// arrives here wrapped a second time, with the prefix repeated.
				SetTaskSMPDefaultLayout(oTopic);

				MindManager.ITopic	oITopic2	= (MindManager.ITopic)oTopic;

				oITopic2.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + "Milestone.gif", true);
			}
			catch(Exception ee)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETTOPICLAYOUT"] + "\n" + ee.Message, ee);
			}
		}


		public void AddResourcesIcon(MindManager.Topic oTopic)
		{
			try
			{
				MindManager.ITopic	oITopic2	= (MindManager.ITopic)oTopic;

				// Adds the icon only. Shapes, colours and boundary stay as they are.
				oITopic2.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + "Resource.gif", true);
			}
			catch(Exception ee)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETTOPICLAYOUT"] + "\n" + ee.Message, ee);
			}
		}

		
		public void AddIsPublishedIcon(MindManager.Topic oTopic)
		{
			try
			{
				MindManager.ITopic	oITopic2	= (MindManager.ITopic)oTopic;

				// This icon is an .ico file, unlike the .gif files used by the other methods.
				oITopic2.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + "IsPublished.ico", true);
			}
			catch(Exception ee)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETTOPICLAYOUT"] + "\n" + ee.Message, ee);
			}
		}
	}
}
