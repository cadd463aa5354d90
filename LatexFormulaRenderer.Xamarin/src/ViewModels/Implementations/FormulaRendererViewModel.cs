/*
 * Holds the formula page's state: the text the user types, the text actually handed to the math
 * view, a font size and a loading flag. Render copies the typed text into the displayed text and
 * pushes it to subscribers of a reactive subject. Clear, IncreaseMathViewFont and
 * DecreaseMathViewFont each end by calling Render, so every change reaches the view and the
 * subscribers the same way. PropertyChanged.Fody weaves change notification into the properties,
 * and each action is wrapped in a command for binding.
 */
using System;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows.Input;
using CommonServiceLocator;
using LatexFormulaRenderer.Xamarin.Services.Interfaces;
using LatexFormulaRenderer.Xamarin.ViewModels.Interfaces;
using PropertyChanged;
using Xamarin.Forms;

namespace LatexFormulaRenderer.Xamarin.ViewModels.Implementations
{
    [AddINotifyPropertyChangedInterface]
    public class FormulaRendererViewModel : IFormulaRendererViewModel
    {
        public FormulaRendererViewModel()
        {
            // Each command wraps its async action in a lambda, so Execute starts the action
            // without waiting for it to finish.
            RenderCommand = new Command(async () => await Render());
            ClearCommand = new Command(async () => await Clear());
            IncreaseMathViewFontCommand = new Command(async () => await IncreaseMathViewFont());
            DecreaseMathViewFontCommand = new Command(async () => await DecreaseMathViewFont());
            // The subject must exist before Render or SubscribeToMathViewFormulaTextModified runs,
            // because both dereference it.
            MathViewFormulaTextModifiedSubject = new Subject<string>();
            // Starting size; each increase or decrease changes it by exactly 1.
            MathViewFontSize = 38;
            IsLoading = false;
        }

        private string formulaOriginalText;
        public string FormulaOriginalText
        {
            get { return formulaOriginalText; }
            set
            {
                if (string.Equals(formulaOriginalText, value, StringComparison.Ordinal))
                    return;

                formulaOriginalText = value;
            }
        }

        private string mathViewFormulaText;
        public string MathViewFormulaText
        {
            get { return mathViewFormulaText; }
            // Only Render writes this, so the view shows the typed text as it was at the last
            // render, not as it is being typed.
            private set
            {
                if (string.Equals(mathViewFormulaText, value, StringComparison.Ordinal))
                    return;

                mathViewFormulaText = value;
            }
        }

        private float mathViewFontSize;
        public float MathViewFontSize
        {
            get { return mathViewFontSize; }
            set
            {
                if (mathViewFontSize == value)
                    return;

                mathViewFontSize = value;
            }
        }

        /// <summary>
        /// The check runs before the decrement: at 5 the size may still drop, to 4; at 4 it is no
        /// longer decreasable. The lowest size reachable through DecreaseMathViewFont is therefore
        /// 4.
        /// </summary>
        public bool IsMathViewFontSizeDecreasable => MathViewFontSize >= 5;

        /// <summary>
        /// Null, empty and whitespace-only rendered text all count as empty.
        /// </summary>
        public bool IsFormulaNonEmpty => !string.IsNullOrWhiteSpace(MathViewFormulaText);

        private bool isLoading;
        public bool IsLoading
        {
            get { return isLoading; }
            private set
            {
                if (isLoading == value)
                    return;

                isLoading = value;
            }
        }

        public bool IsContentVisible => !IsLoading;

        /// <summary>
        /// Awaiting an already completed task does not yield, so IsLoading goes true and back to
        /// false within one synchronous pass.
        /// </summary>
        public async Task Render()
        {
            IsLoading = true;

            MathViewFormulaText = FormulaOriginalText;
            // Subject.OnNext calls the subscribers synchronously on the calling thread, before
            // Render returns.
            MathViewFormulaTextModifiedSubject.OnNext(MathViewFormulaText);
            await Task.CompletedTask;

            IsLoading = false;
        }

        private ICommand renderCommand;
        public ICommand RenderCommand
        {
            get { return renderCommand; }
            private set
            {
                if (Equals(renderCommand, value))
                    return;

                renderCommand = value;
            }
        }

        public async Task Clear()
        {
            IsLoading = true;

            // An empty string, not null, is rendered, so subscribers receive string.Empty and
            // IsFormulaNonEmpty becomes false.
            FormulaOriginalText = string.Empty;
            // The nested Render already sets IsLoading back to false before control returns here.
            await Render();

            IsLoading = false;
        }

        private ICommand clearCommand;
        public ICommand ClearCommand
        {
            get { return clearCommand; }
            private set
            {
                if (Equals(clearCommand, value))
                    return;

                clearCommand = value;
            }
        }

        private ICommand increaseMathViewFontCommand;
        public ICommand IncreaseMathViewFontCommand
        {
            get { return increaseMathViewFontCommand; }
            private set
            {
                if (Equals(increaseMathViewFontCommand, value))
                    return;

                increaseMathViewFontCommand = value;
            }
        }

        public async Task IncreaseMathViewFont()
        {
            IsLoading = true;

            // Example: from the starting 38, one press gives 39. The following Render also shows
            // the current typed text, including edits that were not yet rendered.
            MathViewFontSize++;
            await Render();

            IsLoading = false;
        }

        private ICommand decreaseMathViewFontCommand;
        public ICommand DecreaseMathViewFontCommand
        {
            get { return decreaseMathViewFontCommand; }
            private set
            {
                if (Equals(decreaseMathViewFontCommand, value))
                    return;

                decreaseMathViewFontCommand = value;
            }
        }

        public async Task DecreaseMathViewFont()
        {
            IsLoading = true;

            // When the size is not decreasable, nothing is rendered and the size stays as it is.
            if (IsMathViewFontSizeDecreasable)
            {
                MathViewFontSize--;
                await Render();
            }

            IsLoading = false;
        }

        /// <summary>
        /// Resolved when the instance is created, so App must have set the locator before this view
        /// model is built.
        /// </summary>
        private readonly IFeatureStatusProvider featureStatusProvider
            = ServiceLocator.Current.GetInstance<IFeatureStatusProvider>();

        public bool IsAdvertisementEnabled => featureStatusProvider.IsAdvertisementEnabled;

        private ISubject<string> mathViewFormulaTextModifiedSubject;
        protected ISubject<string> MathViewFormulaTextModifiedSubject
        {
            get { return mathViewFormulaTextModifiedSubject; }
            set
            {
                if (Equals(mathViewFormulaTextModifiedSubject, value))
                    return;

                mathViewFormulaTextModifiedSubject = value;
            }
        } // end property

        /// <summary>
        /// Each call adds one subscription. The returned subscription is discarded, so a subscriber
        /// stays attached for as long as the subject exists.
        /// </summary>
        public void SubscribeToMathViewFormulaTextModified(Action<string> action)
            => MathViewFormulaTextModifiedSubject.Subscribe(action);
    }
}
