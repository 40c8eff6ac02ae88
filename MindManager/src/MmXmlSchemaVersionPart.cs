/*
 * Codes that select one part of a version, 1 to 4: Major, Minor, Build, Revision.
 */
namespace MindManager {
    public enum MmXmlSchemaVersionPart {
        mmXmlSchemaVersionMajor = 1,
        mmXmlSchemaVersionMinor,
        mmXmlSchemaVersionBuild,
        mmXmlSchemaVersionRevision
    }
}
