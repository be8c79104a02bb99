/*
 * Groups several search column models under one name and caption, optionally shown open at start.
 */
using System.Collections.Generic;

namespace solvaFen.Models.SuformModels
{
    public sealed class GroupSearchControlModel : BaseDataColumnModel
    {
        public IEnumerable<BaseDataColumnModel> SearchModels { get; set; }

        public bool IsDefaultOpen { get; set; }

        /// <summary>
        /// searchModels is stored as given, without being enumerated, so a deferred query behind it
        /// runs again each time SearchModels is enumerated.
        /// </summary>
        public GroupSearchControlModel(string name,
            string caption,
            IEnumerable<BaseDataColumnModel> searchModels,
            bool isDefaultOpen = false) : base()
        {
            Name = name;
            Caption = caption;
            SearchModels = searchModels;
            IsDefaultOpen = isDefaultOpen;
        }
    }
}
