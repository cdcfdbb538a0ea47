/*
 * Enumerates the input controls an attribute may use; each OriginalName ties a member to its name
 * in the OData service.
 */
using Microsoft.OData.Client;

namespace Albelio.Core.Domain.Catalog
{
    [OriginalName("AttributeControlType")]
    public enum AttributeControlType
    {
        /// <summary>
        /// Numbering starts at 1, so a default zero matches no member.
        /// </summary>
        [OriginalName("DropdownList")]
        DropdownList = 1,
        [OriginalName("RadioList")]
        RadioList = 2,
        [OriginalName("Checkboxes")]
        Checkboxes = 3,
        [OriginalName("TextBox")]
        TextBox = 4,
        [OriginalName("MultilineTextbox")]
        MultilineTextbox = 5,
        [OriginalName("ColorSquares")]
        ColorSquares = 6
    }
}
