/*
 * Maps each domain page element type to the component type that renders it, and builds a new
 * component for each request. The map starts with the built-in element types and can be extended
 * through AddToElementStrategy. Lookups use the element's exact runtime type, so a subclass of a
 * registered element is not found. Each created component receives its element through
 * SetElementData before it is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.PDFGenerator.QuestPDF.Elements
{
    public class ElementDrawStrategy
    {
        private Dictionary<Type, Type> _elementStrategyComponents;
        private IIconProvider _iconProvider;
        public ElementDrawStrategy(IIconProvider iconProvider)
        {
            _iconProvider = iconProvider;
            PopulateElementStrategy();
        }

        internal IComponent GetElement(BasePageElement pageElement)
        {
            var elementType = SearchElementByType(pageElement, pageElement.GetType());
            // The as cast yields null if the registered component does not implement IComponent.
            return elementType as IComponent;
        }

        internal IDynamicComponent<int> GetDynamicElement(BasePageElement pageElement)
        {
            var elementType = SearchElementByType(pageElement, pageElement.GetType());
            // The as cast yields null if the registered component does not implement
            // IDynamicComponent<int>.
            return elementType as IDynamicComponent<int>;
        }

        private IElementData SearchElementByType(BasePageElement pageElement, Type type)
        {
            if (!_elementStrategyComponents.ContainsKey(type))
            {
                throw new ElementNotRegisteredException(type.ToString());
            }
            Type constructorType = _elementStrategyComponents[type];
            // A parameterless constructor, or one whose parameters are all optional, selects the
            // no-argument path; otherwise the icon provider is passed as the single constructor
            // argument.
            var hasDefaultConstructor = constructorType.GetConstructor(Type.EmptyTypes) != null
                || constructorType.GetConstructors(BindingFlags.Instance | BindingFlags.Public).Any(a => a.GetParameters().All(x => x.IsOptional));

            IElementData elementObject;
            if (!hasDefaultConstructor)
            {
                elementObject = (IElementData)Activator.CreateInstance(constructorType, _iconProvider);
            }
            else
            {
                elementObject = (IElementData)Activator.CreateInstance(constructorType);
            }
            elementObject.SetElementData(pageElement);

            return elementObject;
        }

        private void PopulateElementStrategy()
        {
            _elementStrategyComponents = new Dictionary<Type, Type>
            {
                {typeof(HeaderElement), typeof(HeaderComponent)},
                {typeof(ParagraphElement), typeof(ParagraphComponent)},
                {typeof(FooterElement), typeof(FooterComponent)},
                {typeof(ImageElement), typeof(ImageComponent)},
                {typeof(LineElement), typeof(LineCanvasComponent)},
                {typeof(EmptyLineElement), typeof(EmptyLineComponent)}
            };
        }

        internal void AddToElementStrategy(System.Type pageElement, Type elementData)
        {
            // Dictionary.Add throws on an element type that is already mapped, built-in ones
            // included, so a default mapping cannot be replaced this way.
            _elementStrategyComponents.Add(pageElement, elementData);
        }
    }
}
