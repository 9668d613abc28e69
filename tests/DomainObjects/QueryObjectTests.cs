/*
 * Checks how QueryObject turns a GenericSearchObject into paging, sort data and typed criteria.
 * Each SearchCollection entry becomes a criteria object of its column type. The query orders
 * criteria by type, string first, then integer, date and boolean, not by entry order. Unless told
 * otherwise, it keeps only the first string entry.
 */
using System;
using DalveRio.DomainObjects;
using Xunit;

namespace DalveRio.Tests.DomainObjects
{
    public class QueryObjectTests
    {
        /// <summary>
        /// Builds one search entry: a typed value to look for in the given columns.
        /// </summary>
        private static SearchCollection Search(ColumnType type, object value, params string[] columns)
        {
            return new SearchCollection { ColumnType = type, Value = value, SearchColumns = columns };
        }

        [Fact]
        public void SearchObjectBecomesSortAndTypedCriteria()
        {
            var when = new DateTime(2024, 5, 1);
            var search = new GenericSearchObject { OrderByName = "Code", Contains = false, PageNumber = 2, PageSize = 25 };
            search.SearchData = new[]
            {
                Search(ColumnType.BOOL, true, "Active"),
                Search(ColumnType.DATETIME, when, "Created"),
                Search(ColumnType.INT, 5, "Id"),
                Search(ColumnType.STRING, "bur", "Name", "Code"),
            };
            // Index 2 is the INT entry; the override replaces the integer match type that would
            // otherwise be used.
            search.SearchData[2].IntegerMatchTypeOverride = IntegerQueryCriteria.MatchType.GreaterThan;

            var query = new QueryObject(search);

            Assert.Equal(2, query.PageNumber);
            Assert.Equal(25, query.PageSize);
            Assert.Equal("Code", query.sortData[0].PropertyName);
            Assert.Equal(4, query.queryCriteria.Length);
            // The STRING entry was added last but comes out first.
            var text = Assert.IsType<StringQueryCriteria>(query.queryCriteria[0]);
            // Contains = false makes the string criteria a starts-with match; a default search
            // object gives a contains match, as the second test shows.
            Assert.Equal((int)StringQueryCriteria.MatchType.StartWith, text.CriteriaMatchType);
            Assert.Equal(new[] { "bur" }, text.Values);
            Assert.Equal(new[] { "Name", "Code" }, text.PropertyNames);
            var number = Assert.IsType<IntegerQueryCriteria>(query.queryCriteria[1]);
            Assert.Equal((int)IntegerQueryCriteria.MatchType.GreaterThan, number.CriteriaMatchType);
            Assert.Equal(new[] { 5 }, number.Values);
            Assert.Equal(new[] { when }, Assert.IsType<DateTimeQueryCriteria>(query.queryCriteria[2]).Values);
            Assert.True(Assert.IsType<BooleanQueryCriteria>(query.queryCriteria[3]).Values);
        }

        [Fact]
        public void OnlyTheFirstStringEntryCountsUnlessMultipleAreAllowed()
        {
            var search = new GenericSearchObject();
            search.SearchData = new[]
            {
                Search(ColumnType.STRING, "a", "Name"),
                Search(ColumnType.STRING, "b", "Code"),
            };

            var single = new QueryObject(search);
            Assert.Single(single.queryCriteria);
            Assert.Equal((int)StringQueryCriteria.MatchType.Contains, single.queryCriteria[0].CriteriaMatchType);

            // Passing true keeps every string entry, so the second one becomes criteria index 1.
            var multiple = new QueryObject(search, true);
            Assert.Equal(new[] { "Code" }, multiple.queryCriteria[1].PropertyNames);

            // With no columns, the first string entry yields no criteria and the second entry does
            // not take its place, so the query ends up with none.
            search.SearchData[0].SearchColumns = new string[0];
            Assert.Empty(new QueryObject(search).queryCriteria);
        }
    }
}
