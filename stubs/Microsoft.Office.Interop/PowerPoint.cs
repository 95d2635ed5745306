// Stand-in for the PowerPoint interop assembly (Microsoft.Office.Interop.PowerPoint), which is
// not served: opening a presentation reads the .pptx with DocumentFormat.OpenXml and gives its
// slides in order, each named as in the file, or "Slide" and its number where the file names none.
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using OpenXmlPresentation = DocumentFormat.OpenXml.Presentation;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// The PowerPoint application.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Application"/> class.
        /// </summary>
        public Application()
        {
            Presentations = new Presentations();
        }

        /// <summary>Gets the presentations.</summary>
        public Presentations Presentations { get; private set; }
    }

    /// <summary>
    /// Opens presentations.
    /// </summary>
    public class Presentations
    {
        /// <summary>
        /// Opens a presentation file.
        /// </summary>
        /// <param name="fileName">The path of the .pptx.</param>
        public Presentation Open(string fileName)
        {
            List<Slide> slides = new List<Slide>();
            using (PresentationDocument document = PresentationDocument.Open(fileName, false))
            {
                PresentationPart part = document.PresentationPart;
                IEnumerable<OpenXmlPresentation.SlideId> slideIds = part.Presentation.SlideIdList == null
                    ? Enumerable.Empty<OpenXmlPresentation.SlideId>()
                    : part.Presentation.SlideIdList.Elements<OpenXmlPresentation.SlideId>();
                foreach (OpenXmlPresentation.SlideId slideId in slideIds)
                {
                    SlidePart slidePart = (SlidePart)part.GetPartById(slideId.RelationshipId);
                    OpenXmlPresentation.CommonSlideData data = slidePart.Slide.CommonSlideData;
                    string name = data != null && data.Name != null ? data.Name.Value : null;
                    slides.Add(new Slide { Name = string.IsNullOrEmpty(name) ? "Slide" + (slides.Count + 1) : name });
                }
            }
            return new Presentation { Slides = slides };
        }
    }

    /// <summary>
    /// An open presentation.
    /// </summary>
    public class Presentation
    {
        /// <summary>Gets the slides, in order.</summary>
        public List<Slide> Slides { get; internal set; }

        /// <summary>
        /// Closes the presentation; the file was read whole on opening.
        /// </summary>
        public void Close()
        {
        }
    }

    /// <summary>
    /// A slide of a presentation.
    /// </summary>
    public class Slide
    {
        /// <summary>Gets the slide's name.</summary>
        public string Name { get; internal set; }
    }
}
