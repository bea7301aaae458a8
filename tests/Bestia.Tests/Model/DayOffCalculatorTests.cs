/*
 * Checks IsDayOff on two movable holidays derived from Easter and on a fixed national holiday. It
 * also checks the working day after Easter Monday, and that fixed holiday in a year before 1990,
 * when it does not count.
 */
using System;
using Model.Common;
using Xunit;

namespace Bestia.Tests.Model
{
	public class DayOffCalculatorTests
	{
		[Fact]
		public void DniWolneWgKalendarzaPolskiego()
		{
			Assert.True(DayOffCalculator.IsDayOff(new DateTime(2024, 4, 1)));    // Poniedziałek Wielkanocny
			Assert.True(DayOffCalculator.IsDayOff(new DateTime(2024, 5, 30)));   // Boże Ciało
			Assert.True(DayOffCalculator.IsDayOff(new DateTime(2024, 11, 11)));
			Assert.False(DayOffCalculator.IsDayOff(new DateTime(2024, 4, 2)));
			Assert.False(DayOffCalculator.IsDayOff(new DateTime(1980, 11, 11))); // przed 1990
		}
	}
}
