// Stand-in for the licensing library Xheo.Licensing that PSLinkerComponent names in its
// [LicenseProvider] attribute. The real library and its licence server are not available,
// so this provider grants no licence at all: every LicenseManager.Validate call fails and
// the add-in's licence check stays in force.
using System;
using System.ComponentModel;

namespace Xheo.Licensing
{
	/// <summary>
	/// License provider that refuses every licence.
	/// </summary>
	public class ExtendedLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (allowExceptions) {
				throw new LicenseException(type, instance, "No valid license was found for " + type.FullName + ".");
			}
			return null;
		}
	}
}
