// Lets the tests reach the stand-ins' test-only members (a purchase made by a test's own call).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]
