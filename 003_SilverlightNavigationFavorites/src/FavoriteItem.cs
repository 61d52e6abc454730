using System;

namespace Silverlight.Navigation.Favorites
{
    /// <summary>
    /// Represents a single favorite.
    /// </summary>
    /// <remarks>
    /// Provider types that use the XmlSerializer must invoke this class's parameterless constructor. 
    /// This constructor is public.
    /// </remarks>
    public class FavoriteItem
    {
        /// <summary>
        /// Initializes a new instance of the FavoriteItem class.
        /// </summary>
        public FavoriteItem()
        {
        }


        /// <summary>
        /// The display name of this favorite.
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// The URL of the target of this favorite.
        /// </summary>
        public string Uri { get; set; }
    }
}
