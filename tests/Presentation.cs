/*
 * Builds a minimal .pptx for the tests, holding one slide part per name. Each slide stores its
 * name on its common slide data and is listed in the slide id list in argument order, which is the
 * order a reader of the list sees.
 */
using DocumentFormat.OpenXml.Packaging;
using P = DocumentFormat.OpenXml.Presentation;

namespace Talrotro.OfficeTools.Preferences.Tests
{
    /// <summary>Writes a .pptx whose slides carry the given names, in order.</summary>
    public static class Presentation
    {
        public static void Write(string path, params string[] slideNames)
        {
            using (PresentationDocument document = PresentationDocument.Create(path, DocumentFormat.OpenXml.PresentationDocumentType.Presentation))
            {
                // P is an alias because Presentation here names this test class, not the OpenXml
                // element.
                PresentationPart part = document.AddPresentationPart();
                part.Presentation = new P.Presentation(new P.SlideIdList());
                // Slide ids start at 256, the lowest value the format allows, and rise by one per
                // slide.
                uint id = 256;
                foreach (string name in slideNames)
                {
                    SlidePart slidePart = part.AddNewPart<SlidePart>();
                    slidePart.Slide = new P.Slide(new P.CommonSlideData(new P.ShapeTree()) { Name = name });
                    // The relationship id links the list entry to its slide part; list order is
                    // the slide order.
                    part.Presentation.SlideIdList.AppendChild(new P.SlideId { Id = id++, RelationshipId = part.GetIdOfPart(slidePart) });
                }
            }
        }
    }
}
