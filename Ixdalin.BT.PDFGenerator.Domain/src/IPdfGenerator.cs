using System;
using System.Collections.Generic;
using System.IO;
using Ixdalin.BT.PDFGenerator.Domain;

namespace Ixdalin.BT.PDFGenerator
{
    /// <summary>
    /// Writes a report as PDF; custom elements map a domain element type to the component type that draws it.
    /// </summary>
    public interface IPdfGenerator
    {
        void AddElement(Dictionary<Type, Type> customElements);
        void Generate(Report report, Stream stream);
    }
}
