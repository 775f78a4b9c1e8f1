using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
    /// <summary>
    /// Groups <see cref="DocumentItem"/>s by date, file type, or platform.
    /// </summary>
    internal class DocumentItemGroupDescription : GroupDescription
    {
        /// <summary>
        /// Defaults to Date grouping.
        /// </summary>
        private DocumentGroupBy mDocumentGroupByType;

        public DocumentItemGroupDescription()
        {
            mDocumentGroupByType = DocumentGroupBy.Date;
        }

        public DocumentItemGroupDescription(DocumentGroupBy documentGroupByType)
        {
            mDocumentGroupByType = documentGroupByType;
        }

        /// <summary>
        /// When overridden in a derived class, returns the group name that the provided item belongs to.
        /// </summary>
        /// <param name="item">The object for which the group name is provided.</param>
        /// <param name="level">The group level of the provided name.</param>
        /// <param name="culture">The culture info of the provided name.</param>
        /// <returns>The group name for the provided item.</returns>
        public override object GroupNameFromItem(object item, int level, CultureInfo culture)
        {
            // Items that are not DocumentItems fall into the null group.
            DocumentItem documentItem = item as DocumentItem;
            if (documentItem == null)
            {
                return null;
            }

            if (mDocumentGroupByType == DocumentGroupBy.Date)
            {
                // Date grouping uses LastAccessTime.
                return RibbonUtil.GetTimeGroup(documentItem.LastAccessTime);
            }
            else if (mDocumentGroupByType == DocumentGroupBy.Type)
            {
                // The extension includes the leading dot and is empty when there is none. In .NET
                // Framework, invalid path characters make GetExtension throw ArgumentException.
                return RibbonUtil.GetFileTypeGroup(Path.GetExtension(documentItem.FullName));
            }
            else if (mDocumentGroupByType == DocumentGroupBy.Platform)
            {
                return documentItem.Platform;
            }

            // Any other DocumentGroupBy value yields the null group.
            return null;
        }
    }
}
