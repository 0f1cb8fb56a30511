/*
 * Runs the console program's entry point with one line of input fed through a redirected standard
 * input, capturing what it prints and the windows it opens, and compares both with exact expected
 * text. Run is shared by the entry point tests. The mail send can go either way, so each test
 * reads whether a mail box appeared and picks the expected output to match. SendSms is also called
 * directly to check which numbers it refuses.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace AntiPatternsCSharp.Tests
{
    /// <summary>
    /// The console program, run through its entry point with its input typed at the prompt.
    /// </summary>
    public class ConsoleProgramTests
    {
        private const string Prompt = "Do you want to run the anti-pattern (a) of the solution (s)?";
        private const string NoConnection = "The email could not be send because no internet connection was found.";
        private static readonly string Mail = string.Join(Environment.NewLine,
            "To: test@test.com", "", "Attachments:", "JustADocument.txt", "", "Body");

        /// <summary>
        /// Invokes the entry point of the assembly holding GodClass with an empty argument array
        /// and returns the printed text with the windows Windows.Closing collected; standard output
        /// is put back in the finally even if the program throws.
        /// </summary>
        private static (string Output, System.Collections.Generic.List<(string Caption, string Text)> Boxes) Run(string input)
        {
            var original = Console.Out;
            var output = new StringWriter();
            // The trailing newline makes the program read exactly the given text as its line, so
            // "" arrives as an empty line rather than end of input.
            Console.SetIn(new StringReader(input + Environment.NewLine));
            Console.SetOut(output);
            try
            {
                var boxes = Windows.Closing(() => typeof(GodClass).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
                return (output.ToString(), boxes);
            }
            finally
            {
                Console.SetOut(original);
            }
        }

        private static string Lines(params string[] lines)
        {
            return string.Join(Environment.NewLine, lines) + Environment.NewLine;
        }

        [Fact]
        public void SolutionSendsTheMailOrPrintsTheFailure()
        {
            var run = Run("s");

            var sent = run.Boxes.Count > 0;
            // A sent mail shows one box captioned Subject with Mail as its text; a failed one
            // shows none, so the box count decides which output is expected.
            Assert.Equal(sent ? new[] { ("Subject", Mail) } : new (string, string)[0], run.Boxes);
            Assert.Equal(Lines(Prompt, "", "Running solution...", "",
                "The attachment JustADocument.txt has been added to the email.",
                sent ? "Email was sent." : NoConnection,
                "", "Finished running the solution.", ""), run.Output);
        }

        [Fact]
        public void AntiPatternSendsTheMailAndSmsOrPrintsTheFailure()
        {
            var run = Run("a");

            var sent = run.Boxes.Count > 0;
            Assert.Equal(sent ? new[] { ("Subject", Mail), ("0612345678", "Body") } : new (string, string)[0], run.Boxes);
            // After a failed send no SMS line appears at all, so the SMS step only follows a sent
            // mail.
            var result = sent ? new[] { "Email was sent.", "SMS was sent." } : new[] { NoConnection };
            Assert.Equal(Lines(new[] { Prompt, "", "Running anti-pattern...", "",
                "The attachment JustADocument.txt has been added to the email." }
                .Concat(result).Concat(new[] { "", "Finished running the anti-pattern.", "" }).ToArray()), run.Output);
        }

        /// <summary>
        /// Matching is exact: an upper-case letter, a leading space or an empty line all give only
        /// the invalid-input message right after the prompt, with nothing run.
        /// </summary>
        [Theory]
        [InlineData("A")]
        [InlineData(" s")]
        [InlineData("")]
        public void OtherInputIsRejected(string input)
        {
            var run = Run(input);

            Assert.Empty(run.Boxes);
            Assert.Equal(Lines(Prompt, "Invalid input. Please enter 'a' for anti-pattern or 's' for solution."), run.Output);
        }

        [Fact]
        public void SendSmsRefusesAnyNumberButTenDigits()
        {
            // A letter, a leading plus, nine digits and eleven digits; each must throw with the
            // number in its message before any box opens or the log callback is called.
            foreach (var number in new[] { "06000a0000", "+612345678", "061234567", "06123456789" })
            {
                var logged = "";
                var boxes = Windows.Closing(() =>
                {
                    var error = Assert.Throws<Exception>(() => GodClass.SendSms(number, "Body", message => logged += message));
                    Assert.Equal(number + " is not recognized as a valid telephone number.", error.Message);
                });
                Assert.Empty(boxes);
                Assert.Equal("", logged);
            }
        }
    }
}
