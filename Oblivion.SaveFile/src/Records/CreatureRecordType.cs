/*
 * Record type for code 36, named from the CreatureRecordType resource. Every record under this
 * code is parsed as a CreatureRecord.
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
    /// <summary>
    /// Summary description for CreatureRecordType.
    /// </summary>
    [BrowserCollectionType("Oblivion.SaveFile.Records.CreatureRecord")]
    public class CreatureRecordType : RecordType
    {
        [BrowserNameProperty]
        public override string Name
        {
            get
            {
                return SR.CreatureRecordType;
            }
        }

        public CreatureRecordType() : base(36)
        {
        }

        /// <summary>
        /// CreateNewRecord has already matched the header's type to 36 before this runs; the new
        /// record is added to this collection by the caller.
        /// </summary>
        protected override Record ReadRecord(RecordHeader header,SaveFileReader reader)
        {
            return new CreatureRecord(this,header,reader);
        }
    }
}
