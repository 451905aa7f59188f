/*
 * StepKind numbers five steps from 0 to 4 in declaration order.
 */
namespace App.Bindings;
public enum StepKind{FirstStep,SecondStep,ThirdStep,FourthStep,FifthStep}
