// Stand-in for Microsoft Project 2003's automation (Microsoft.Office.Interop.MSProject), not the real
// product: its project file, plain XML in place of the .mpp format:
//   <MSProjectStandIn Name= Title= Company= Author= Manager= ScheduleFromStart= Start= HoursPerDay=
//       HoursPerWeek= DaysPerMonth= DefaultTaskType= DefaultDurationUnits= DefaultWorkUnits=>
//     <Resource><Value Name="UniqueID" Type="Int32">1</Value>...</Resource>
//     <Task><Value Name="Name" Type="String">...</Value>...
//       <Assignment ResourceUID="1"><Value .../></Assignment></Task>
//     <Link From="task UID" To="task UID" Type="PjTaskLinkType" Lag="minutes"/>
//   </MSProjectStandIn>
// Every field that was set is a Value (its .NET type, invariant culture); the rest are defaults.
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Microsoft.Office.Interop.MSProject
{
	internal static class ProjectFile
	{
		private const string Root = "MSProjectStandIn";

		internal static void Write(Project project, string fileName)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement(Root);
			doc.AppendChild(root);
			root.SetAttribute("Name", project.Name);
			root.SetAttribute("Title", project.Title);
			root.SetAttribute("Company", project.Company);
			root.SetAttribute("Author", project.Author);
			root.SetAttribute("Manager", project.Manager);
			root.SetAttribute("ScheduleFromStart", project.ScheduleFromStart.ToString());
			root.SetAttribute("Start", project.StartDate.ToString("s", CultureInfo.InvariantCulture));
			root.SetAttribute("HoursPerDay", project.HoursPerDay.ToString(CultureInfo.InvariantCulture));
			root.SetAttribute("HoursPerWeek", project.HoursPerWeek.ToString(CultureInfo.InvariantCulture));
			root.SetAttribute("DaysPerMonth", project.DaysPerMonth.ToString(CultureInfo.InvariantCulture));
			root.SetAttribute("DefaultTaskType", project.DefaultTaskType.ToString());
			root.SetAttribute("DefaultDurationUnits", project.DefaultDurationUnits.ToString());
			root.SetAttribute("DefaultWorkUnits", project.DefaultWorkUnits.ToString());

			foreach (Resource resource in project.Resources)
				root.AppendChild(WriteItem(doc, "Resource", resource));
			foreach (Task task in project.Tasks)
			{
				XmlElement element = WriteItem(doc, "Task", task);
				foreach (Assignment assignment in task.Assignments)
				{
					XmlElement assignmentElement = WriteItem(doc, "Assignment", assignment);
					assignmentElement.SetAttribute("ResourceUID", assignment.Resource.UniqueID.ToString());
					element.AppendChild(assignmentElement);
				}
				root.AppendChild(element);
			}
			foreach (TaskDependency link in project.Dependencies)
			{
				XmlElement element = doc.CreateElement("Link");
				element.SetAttribute("From", link.From.UniqueID.ToString());
				element.SetAttribute("To", link.To.UniqueID.ToString());
				element.SetAttribute("Type", link.Type.ToString());
				element.SetAttribute("Lag", link.Lag.ToString());
				root.AppendChild(element);
			}
			doc.Save(fileName);
		}

		internal static void Read(Project project, string fileName)
		{
			if (!File.Exists(fileName))
				throw new FileNotFoundException("The project file was not found.", fileName);
			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);
			XmlElement root = doc.DocumentElement;
			if (root == null || root.Name != Root)
				throw new InvalidDataException(fileName + " is not a project file.");
			project.Name = root.GetAttribute("Name");
			project.Title = root.GetAttribute("Title");
			project.Company = root.GetAttribute("Company");
			project.Author = root.GetAttribute("Author");
			project.Manager = root.GetAttribute("Manager");
			project.ScheduleFromStart = bool.Parse(root.GetAttribute("ScheduleFromStart"));
			project.StartDate = DateTime.Parse(root.GetAttribute("Start"), CultureInfo.InvariantCulture);
			project.HoursPerDay = double.Parse(root.GetAttribute("HoursPerDay"), CultureInfo.InvariantCulture);
			project.HoursPerWeek = double.Parse(root.GetAttribute("HoursPerWeek"), CultureInfo.InvariantCulture);
			project.DaysPerMonth = double.Parse(root.GetAttribute("DaysPerMonth"), CultureInfo.InvariantCulture);
			project.DefaultTaskType = (PjTaskFixedType)Enum.Parse(typeof(PjTaskFixedType), root.GetAttribute("DefaultTaskType"));
			project.DefaultDurationUnits = (PjUnit)Enum.Parse(typeof(PjUnit), root.GetAttribute("DefaultDurationUnits"));
			project.DefaultWorkUnits = (PjUnit)Enum.Parse(typeof(PjUnit), root.GetAttribute("DefaultWorkUnits"));

			foreach (XmlElement element in root.SelectNodes("Resource"))
			{
				Resource resource = new Resource(project);
				ReadItem(element, resource);
				project.Resources.Insert(resource);
			}
			foreach (XmlElement element in root.SelectNodes("Task"))
			{
				Task task = new Task(project);
				ReadItem(element, task);
				project.Tasks.Insert(task);
				task.OpenedID = task.ID;
				foreach (XmlElement assignmentElement in element.SelectNodes("Assignment"))
				{
					Resource resource = project.Resources.FindByUniqueID(int.Parse(assignmentElement.GetAttribute("ResourceUID")));
					Assignment assignment = new Assignment(task, resource);
					ReadItem(assignmentElement, assignment);
					task.AssignmentList.Add(assignment);
					if (assignment.UniqueID >= project.NextAssignmentUID)
						project.NextAssignmentUID = assignment.UniqueID + 1;
				}
			}
			foreach (XmlElement element in root.SelectNodes("Link"))
			{
				project.Dependencies.Add(new TaskDependency(
					FindTask(project, int.Parse(element.GetAttribute("From"))),
					FindTask(project, int.Parse(element.GetAttribute("To"))),
					(PjTaskLinkType)Enum.Parse(typeof(PjTaskLinkType), element.GetAttribute("Type")),
					int.Parse(element.GetAttribute("Lag"))));
			}
		}

		internal static Task FindTask(Project project, int uniqueID)
		{
			foreach (Task task in project.Tasks)
				if (task.UniqueID == uniqueID)
					return task;
			throw new InvalidDataException("There is no task with unique ID " + uniqueID + ".");
		}

		private static XmlElement WriteItem(XmlDocument doc, string name, Item item)
		{
			XmlElement element = doc.CreateElement(name);
			foreach (string key in item.Values.Keys)
			{
				object value = item.Values[key];
				XmlElement valueElement = doc.CreateElement("Value");
				valueElement.SetAttribute("Name", key);
				valueElement.SetAttribute("Type", value == null ? "String" : value.GetType().Name);
				valueElement.InnerText = value is DateTime
					? ((DateTime)value).ToString("s", CultureInfo.InvariantCulture)
					: Convert.ToString(value, CultureInfo.InvariantCulture);
				element.AppendChild(valueElement);
			}
			return element;
		}

		private static void ReadItem(XmlElement element, Item item)
		{
			foreach (XmlElement valueElement in element.SelectNodes("Value"))
			{
				Type type = System.Type.GetType("System." + valueElement.GetAttribute("Type")) ?? typeof(string);
				item.Values[valueElement.GetAttribute("Name")] =
					Convert.ChangeType(valueElement.InnerText, type, CultureInfo.InvariantCulture);
			}
		}
	}
}
