/*
 * Parses WinPara text into the domain entities with Sprache combinators. Document reads top-level
 * blocks, each an identifier and a braced list of properties. Each property is an identifier
 * followed by a value, and a value can be a nested block, a named block, an array, a list of
 * quoted strings or raw line text. The value forms are tried in a fixed order, with raw text as
 * the last fallback.
 */
namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Grammar
{
    using System.Collections.Generic;
    using System.Linq;
    using Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Domain;
    using Sprache;

    public static class WinParaGrammar
    {
        /// <summary>
        /// Opens braced blocks in the main, child, named and entity-array parsers, and the matching
        /// constant closes them.
        /// </summary>
        private const char LeftSquareBracket = '{';

        private const char RightSquareBracket = '}';

        private const char LeftBracket = '(';

        private const char RightBracket = ')';

        private const char Quote = '"';

        /// <summary>
        /// Separates quoted strings in StringValue and joins their contents again.
        /// </summary>
        private const string Comma = ",";

        /// <summary>
        /// Strips one leading and one trailing double quote only when both are present: "abc"
        /// becomes abc, and "abc is returned unchanged.
        /// </summary>
        public static string GetContent(this string source)
        {
            if (!source.StartsWith("\"") || !source.EndsWith("\""))
            {
                return source;
            }

            return source.Substring(1, source.Length - 2);
        }

        /// <summary>
        /// Reads one or more letters, digits or underscores and skips the whitespace around them,
        /// so " Width_2 " yields Width_2.
        /// </summary>
        private static readonly Parser<string> _mainEntityIdentifier =
            from id in Parse.Token(Parse.Text(Parse.AtLeastOnce(Parse.Or(Parse.LetterOrDigit, Parse.Char('_')))))
            select id;

        /// <summary>
        /// Takes every character up to the next line end and consumes that line end without
        /// trimming, so the rest of the line becomes the name.
        /// </summary>
        private static readonly Parser<string> _valueIdentifier = Parse.Text(Parse.Until(Parse.AnyChar, Parse.LineEnd));

        // MAIN_ENTITY_IDENTIFIER LEFT_BRACKET PROPERTIES RIGHT_BRACKET
        private static readonly Parser<WinParaEntityObject> _mainEntity =
            from id in _mainEntityIdentifier
            from leftBracket in Parse.Token(Parse.Char(LeftSquareBracket))
            from properties in Parse.Many(Property)
            from rightBracket in Parse.Token(Parse.Char(RightSquareBracket))
            select new WinParaEntityObject(id, id, properties.ToList().AsReadOnly());

        // LEFT_BRACKET PROPERTIES RIGHT_BRACKET
        private static readonly Parser<WinParaEntity> _childEntity =
            from first in Parse.Token(Parse.Char(LeftSquareBracket))
            from elements in Parse.Many(Property)
            from last in Parse.Token(Parse.Char(RightSquareBracket))
            select new WinParaEntityObject(string.Empty, string.Empty, elements.ToList().AsReadOnly());

        // SINGLE_STRING_VALUE
        private static readonly Parser<WinParaStringLiteral> _singleStringValue =
            from result in Parse.Token(from open in Parse.Char(Quote)
                                       from content in Parse.Text(Parse.Many(Parse.CharExcept(Quote)))
                                       from close in Parse.Char(Quote)
                                       select content)
            select new WinParaStringLiteral(result);

        // VALUE_IDENTIFIER LEFT_BRACKET ARRAY RIGHT_BRACKET
        private static readonly Parser<WinParaEntity> _arrayOfEntities =
            from id in _valueIdentifier
            from first in Parse.Token(Parse.Char(LeftBracket))
            from elements in Parse.Many(Property)
            from last in Parse.Token(Parse.Char(RightBracket))
            select new WinParaArrayObject(id, elements.ToList().AsReadOnly());

        // VALUE_IDENTIFIER LEFT_SQUARE_BRACKET PROPERTIES RIGHT_SQUARE_BRACKET
        private static readonly Parser<WinParaEntity> _namedEntity =
            from id in _valueIdentifier
            from first in Parse.Token(Parse.Char(LeftSquareBracket))
            from elements in Parse.Many(Property)
            from last in Parse.Token(Parse.Char(RightSquareBracket))
            select new WinParaEntityObject(id, string.Empty, elements.ToList().AsReadOnly());

        // VALUE_IDENTIFIER LEFT_SQUARE_BRACKET LEFT_BRACKET VALUE RIGHT_BRACKET RIGHT_SQUARE_BRACKET
        private static readonly Parser<WinParaEntity> _entityArray =
            from id in _valueIdentifier
            from first in Parse.Token(Parse.Char(LeftSquareBracket))
            from second in Parse.Token(Parse.Char(LeftBracket))
            from elements in Parse.Many(Property)
            from previous in Parse.Token(Parse.Char(RightBracket))
            from last in Parse.Token(Parse.Char(RightSquareBracket))
            select new WinParaEntityObject(id, string.Empty, elements.ToList().AsReadOnly());

        // \b ANY
        public static readonly Parser<WinParaObjectLiteral> AnyValue =
            from value in Parse.Text(Parse.Until(Parse.AnyChar, Parse.LineEnd))
            select new WinParaObjectLiteral(value);

        /// <summary>
        /// Reads one or more comma-separated quoted strings and joins their contents without
        /// quotes, so "a", "b" gives a,b.
        /// </summary>
        public static readonly Parser<WinParaStringLiteral> StringValue =
            from value in _singleStringValue.DelimitedBy(Parse.Char(char.Parse(Comma)))
            select new WinParaStringLiteral(string.Join(Comma, value));

        /// <summary>
        /// For Width 10 at the end of a line, when the next line is not a brace, the block forms
        /// and StringValue fail and AnyValue yields the literal 10.
        /// </summary>
        public static readonly Parser<WinParaProperty> Property = from id in _mainEntityIdentifier from value in _value select new WinParaProperty(id, value);

        /// <summary>
        /// End makes the parse fail unless the top-level blocks consume all input; closing braces
        /// are tokens, so trailing whitespace is accepted.
        /// </summary>
        public static Parser<WinParaDocument> Document =
            (from entities in Parse.Many(_mainEntity) select new WinParaDocument(entities)).End();

        /// <summary>
        /// Sprache's Or retries from the same position when an alternative fails, so this order
        /// decides the result, and AnyValue takes any line left over. Parse.Ref reads _mainEntity
        /// only when a value is parsed.
        /// </summary>
        private static readonly Parser<WinParaEntity> _value =
            Parse.Ref(() => _mainEntity)
            .Or(_childEntity)
            .Or(_namedEntity)
            .Or(_entityArray)
            .Or(_arrayOfEntities)
            .Or(StringValue)
            .Or(AnyValue);
    }
}
