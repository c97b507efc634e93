/*
 * Runs an install package's step procedure on a background task and reports its progress.
 * InstallAsync is the entry point. It rejects requests without a package and blocks a second
 * concurrent run of the same PackageId through a static task table guarded by a lock. It then
 * builds the installer, skips packages that are current or explicit-only, and starts Install.
 * Install walks the step tree through ExecuteInstallSteps, which recurses into the OnSuccess and
 * OnFailure branches; ExecuteInstallStep launches one process per step. The shared Progress object
 * is written by step callbacks and read by a polling task that forwards it to the caller.
 */
using System.Diagnostics;
using System.Text;
using System.Text.Json;
using ADM.Common.Enums;
using ADM.Common.Installation;
using ADM.Common.Installation.Enums;
using ADM.Common.Installation.Models;
using ADM.Common.Models;
using Serilog;
using Amc.Windows;
using ADM.Common.Extensions;

namespace CYRETIX.Common.Installation;

public class AipInstaller : AipInstallerBase
{
    /// <summary>
    /// Maps each PackageId to its install task. Entries are added and removed only while holding
    /// _installTasksLock, and a completed entry counts as not running.
    /// </summary>
    private static readonly Dictionary<Guid, Task<AdmStatusCode>> _installTasks = [];
    private static readonly object _installTasksLock = new();

    /// <summary>
    /// Shared by two threads: the install thread sets CurrentStep, and the polling task in
    /// InstallAsync reports it and finally sets InstallState to Complete.
    /// </summary>
    public readonly InstallProgressDto Progress;
    private readonly string _installAgentPath;

    /// <summary>
    /// Being private, instances come only from InstallAsync. A null variable list reaches the base
    /// class as an empty one, and any exception thrown here is reported by InstallAsync as
    /// Aip_PreProcessingFailure.
    /// </summary>
    private AipInstaller(string installAgentPath, InstallRequestDto installRequest, List<InstallVariable>? initialInstallVariables = null)
        : base(installRequest, initialInstallVariables ?? [])
    {
        Log.Verbose("AipInstaller is being constructed. InstallRequest: {@InstallRequest}, InitialInstallVariables: {@InitialInstallVariables}", installRequest, initialInstallVariables);

        _installAgentPath = installAgentPath;

        Progress = new(InstallState.Installing);
    }

    /// <summary>
    /// Only procedure version 0 runs; any other version returns Aip_UnknownProcedureVersion before
    /// any step executes, and any exception becomes UnknownError.
    /// </summary>
    private AdmStatusCode Install(Func<InstallProgressDto, Task>? progressCallback = null)
    {
        try
        {
            Log.Verbose("AipInstaller.Install was called.");

            // Set before the steps run, so progress reports sent during them already carry it.
            Progress.NotifyAppExitOnStep = InstallProcedure.NotifyAppExitOnStep;

            if (InstallProcedure.ProcedureVersion == 0)
            {
                var status = this.ExecuteInstallSteps(InstallProcedure.Steps, progressCallback);

                if (status.IsErrorCode())
                    Log.Error("An error occurred while attempting to execute the install steps. Status: {Status}, InstallSteps: {@InstallSteps}", status, InstallProcedure.Steps);

                return status;
            }
            else
            {
                Log.Error("The AIP package is using an unknown procedure version. ProcedureVersion: {ProcedureVersion}", InstallProcedure.ProcedureVersion);

                return AdmStatusCode.Aip_UnknownProcedureVersion;
            }
        }
        catch (Exception ex)
        {
            Log.Error(ex, "An unknown error occurred while attempting to install the install package");

            return AdmStatusCode.UnknownError;
        }
    }

    /// <summary>
    /// Runs the steps in order and returns Success unless an error is recorded. The last recorded
    /// error wins, because a later success never resets finalStatus. Example: step A fails with X
    /// under a continuing option, its OnFailure succeeds, then step B succeeds, so the result is X.
    /// depth is used only in logging.
    /// </summary>
    private AdmStatusCode ExecuteInstallSteps(IEnumerable<InstallStep> installSteps, Func<InstallProgressDto, Task>? progressCallback = null, int depth = 0)
    {
        Log.Verbose("AipInstaller.ExecuteInstallSteps was called. InstallSteps: {@InstallSteps}, Depth: {Depth}", installSteps, depth);

        var finalStatus = AdmStatusCode.Success;

        foreach (var installStep in installSteps)
        {
            Log.Verbose("Executing step {Name}: {Description}", installStep.Name, installStep.Description);

            var step_status = ExecuteInstallStep(installStep, progressCallback);

            if (step_status.IsErrorCode())
            {
                Log.Verbose("Step failed with Status: {Status}. Executing steps OnFailure: {@OnFailure}", step_status, installStep.OnFailure);

                finalStatus = step_status;

                // AbortInstallation returns at once, without running the OnFailure branch.
                if (installStep.FailureContinuationOption == InstallStepFailureContinuationOption.AbortInstallation)
                    return step_status;

                // An error from the failure branch replaces the step's own error in finalStatus.
                var procedure_status = ExecuteInstallSteps(installStep.OnFailure, progressCallback, depth + 1);

                if (procedure_status.IsErrorCode())
                {
                    finalStatus = procedure_status;
                }

                // This returns the step's original error even when the OnFailure branch failed
                // with another one.
                if (installStep.FailureContinuationOption == InstallStepFailureContinuationOption.AbortInstallationAfterOnFailure)
                    return step_status;

                // SkipRemainingSteps ends this level and returns finalStatus; any other option
                // goes on to the next step.
                if (installStep.FailureContinuationOption == InstallStepFailureContinuationOption.SkipRemainingSteps)
                    break;
            }
            else
            {
                Log.Verbose("Step succeeded with Status: {Status}. Executing steps OnSuccess: {@OnSuccess}", step_status, installStep.OnSuccess);
                
                var procedure_status = ExecuteInstallSteps(installStep.OnSuccess, progressCallback, depth + 1);

                if (procedure_status.IsErrorCode())
                {
                    finalStatus = procedure_status;
                }
            }
        }

        return finalStatus;
    }

    private AdmStatusCode ExecuteInstallStep(InstallStep installStep, Func<InstallProgressDto, Task>? progressCallback = null)
    {
        try
        {
            Log.Verbose("AipInstaller.ExecuteInstallStep was called. InstallStep: {@InstallStep}", installStep);
            var resolvedValue = installStep.Value.ToString();
            // A step whose value gives a null string is treated as an invalid step type.
            if (resolvedValue is null)
            {
                Log.Error("The install step value could not be converted to a string. Value: {Value}", resolvedValue);
                return AdmStatusCode.Install_InvalidInstallStepType;
            }

            // Variables are substituted before the step type is checked, so both step types
            // receive the detemplated value.
            var detemplated = DetemplateVariable(resolvedValue);
            Log.Verbose("Detemplated value: {DetemplatedValue}", detemplated);

            switch (installStep.Type)
            {
                case InstallStepType.WindowsInstaller:
                {
                    // The request and the payload are base64-encoded because the base64 alphabet
                    // has no quotes or spaces, so JSON content cannot break the quoted argument
                    // list.
                    string installRequestEncoded = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(InstallRequest)));
                    string payloadEncoded = Convert.ToBase64String(Encoding.UTF8.GetBytes(detemplated));

                    var executeTuple = ProcessHelper.ExecuteProcess(new ProcessStartInfo(_installAgentPath)
                    {
                        Arguments = $"\"{installRequestEncoded}\" \"{payloadEncoded}\" \"{InstallRequest.CyretixMachineId}\"",
                        UseShellExecute = true,
                        WindowStyle = ProcessWindowStyle.Hidden
                    }, afterStart: _ =>
                    {
                        // Runs once the process has started. The Task that the callback returns is
                        // not awaited, so the step goes on without waiting for it.
                        Progress.CurrentStep = installStep.Name;

                        progressCallback?.Invoke(Progress);
                    });

                    var (exitCode, status) = executeTuple;
                    // The agent's exit code is read as an AdmStatusCode, so the agent reports its
                    // outcome through that code.
                    AdmStatusCode? exitStatus = exitCode.HasValue ? (AdmStatusCode)exitCode.Value : null;

                    // For the agent, a nonzero exit fails the step only when the code maps to an
                    // error status; a nonzero code that maps to a non-error status counts as
                    // success.
                    if (status.IsErrorCode()
                    || (status == AdmStatusCode.ProcessExitedWithNonZeroCode && exitStatus.IsErrorCode()))
                    {
                        Log.Error("An error occurred while attempting to execute the installer utility. Status: {Status}, ExitCode: {ExitCode}, ExitStatus: {ExitStatus}", status, exitCode, exitStatus);

                        // The launch status is returned if it is an error; otherwise the agent's
                        // exit status is returned.
                        return status.IsErrorCode() ? status : exitStatus!.Value;
                    }
                } break;

                case InstallStepType.CommandLine:
                {
                    // Parses the detemplated value into start information. An error here ends the
                    // step before anything is launched.
                    var (startInfo, extractStatus) = ExtractStartInfo(detemplated);

                    if (extractStatus.IsErrorCode())
                    {
                        Log.Error("An error occurred while attempting to extract ProcessStartInfo from the Value: {Value}, Status: {Status}", detemplated, extractStatus);

                        return extractStatus;
                    }

                    var executeTuple = ProcessHelper.ExecuteProcess(startInfo!.ToProcessStartInfo(), afterStart: _ =>
                    {
                        Progress.CurrentStep = installStep.Name;

                        progressCallback?.Invoke(Progress);
                    });
                    
                    var (exitCode, status) = executeTuple;
                    AdmStatusCode? exitStatus = exitCode.HasValue ? (AdmStatusCode)exitCode.Value : null;

                    // Unlike the agent case, any nonzero exit code fails a command-line step, and
                    // the raw code is returned cast, so exit code 5 becomes (AdmStatusCode)5.
                    if (status.IsErrorCode()
                    || (status == AdmStatusCode.ProcessExitedWithNonZeroCode && exitCode is not 0))
                    {
                        Log.Error("An error occurred while attempting to execute the process. Status: {Status}, ExitCode: {ExitCode}, ExitStatus: {ExitStatus}", status, exitCode, exitStatus);

                        return status.IsErrorCode() ? status : exitStatus!.Value;
                    }
                } break;

                default:
                {
                    Log.Error("Encountered an unknown StepType: {StepType}, InstallStep: {@InstallStep}", installStep.Type, installStep);

                    return AdmStatusCode.Install_InvalidInstallStepType;
                }
            }

            // Reached only when the step's process ran without a failure.
            return AdmStatusCode.Success;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "An unknown error occurred while attempting to execute InstallStep: {@InstallStep}", installStep);

            return AdmStatusCode.UnknownError;
        }
    }

    /// <summary>
    /// Returns ClientSideError when there is no package. Returns Install_AlreadyInstalled when the
    /// same PackageId is still installing or the local version needs no upgrade. Returns Success
    /// without installing when an automatic request meets an explicit-only package. Otherwise it
    /// returns the installation's mapped result.
    /// </summary>
    public static async Task<AdmStatusCode> InstallAsync(string installAgentPath, InstallRequestDto installRequest, List<InstallVariable>? initialInstallVariables = null, Func<InstallProgressDto, Task>? progressCallback = null)
    {
        try
        {
            Log.Verbose("AipInstaller.InstallAsync was called. InstallRequest: {@InstallRequest}, InitialInstallVariables: {@InitialInstallVariables}", installRequest, initialInstallVariables);

            if (installRequest.InstallPackage == null)
            {
                Log.Error("The provided install request does not contain an install package.");

                return AdmStatusCode.ClientSideError;
            }

            Task<AdmStatusCode>? installTask;
            bool alreadyRunning;
            // This first check lets a duplicate request return before the installer is built. It
            // is repeated under the lock below because construction runs outside the lock.
            lock (_installTasksLock)
                alreadyRunning = _installTasks.TryGetValue(installRequest.InstallPackage.PackageId, out installTask) && !installTask.IsCompleted;

            if (alreadyRunning)
            {
                Log.Verbose("The requested package is already being installed.");

                return AdmStatusCode.Install_AlreadyInstalled;
            }

            AipInstaller? aipInstaller = null;

            try
            {
                aipInstaller = new(installAgentPath, installRequest, initialInstallVariables);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "An error occurred while attempting to pre-process the install package.");

                return AdmStatusCode.Aip_PreProcessingFailure;
            }

            // No need to install if the software is already installed and current.
            if (installRequest.LocalVersion is not null && !installRequest.InstallPackage.Version.IsUpgrade(installRequest.LocalVersion)
            && installRequest.InstallMode is not InstallMode.ForceInstall and not InstallMode.ForceReinstall)
            {
                Log.Verbose("The package is already installed or is a downgrade of the installed version. Version: {Version}, LocalVersion: {LocalVersion}", installRequest.InstallPackage.Version, installRequest.LocalVersion);

                return AdmStatusCode.Install_AlreadyInstalled;
            }

            // Reports Success although nothing is installed.
            if (installRequest.RequestType == InstallRequestType.Automatic && aipInstaller.InstallProcedure.ExecutionType.HasFlag(InstallPackageExecutionType.ExplicitInstallOnly))
            {
                Log.Verbose("The installation request was created automatically, but the install package only allows for explicit (user-driven) execution.");

                return AdmStatusCode.Success;
            }

            // The re-check and the registration happen under one lock, so two callers cannot both
            // start the same PackageId. The task's finally waits for this lock, so its removal
            // always comes after the entry is stored below.
            lock (_installTasksLock)
            {
            if (_installTasks.TryGetValue(installRequest.InstallPackage.PackageId, out var runningTask) && !runningTask.IsCompleted)
                return AdmStatusCode.Install_AlreadyInstalled;

            installTask = Task.Run(async () =>
            {
                try
                {
                    Log.Verbose("Thread began execution. InstallRequest: {@InstallRequest}", installRequest);

                    var status = aipInstaller.Install(progressCallback);

                    if (status.IsErrorCode())
                    {
                        Log.Error("The installation failed with Status: {Status}", status);

                        // Install errors collapse to Install_InstallationError, except
                        // Aip_UnknownProcedureVersion, which is passed through.
                        return status == AdmStatusCode.Aip_UnknownProcedureVersion ? status : AdmStatusCode.Install_InstallationError;
                    }

                    // After a successful install, completion is delayed by five seconds. That also
                    // delays removal from the table and the final Complete report.
                    await Task.Delay(TimeSpan.FromSeconds(5));

                    return AdmStatusCode.Success;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "An unknown error occurred while attempting to install the package.");

                    return AdmStatusCode.UnknownError;
                }
                finally
                {
                    // The entry is removed whether the install succeeded, failed or threw, so the
                    // package can be requested again.
                    lock (_installTasksLock)
                        _installTasks.Remove(installRequest.InstallPackage.PackageId);
                }
            });

            _installTasks[installRequest.InstallPackage.PackageId] = installTask;
            }

            if (progressCallback is not null)
            {
                // Polls every 250 ms until the install task completes, then marks Progress
                // Complete and reports once more, even after a failure. The do-while guarantees at
                // least one report. Example: a 2-second install plus the 5-second delay gives
                // about 28 polls before the final report. Step callbacks invoke the same callback
                // from the install thread as well.
                _ = Task.Run(() =>
                {
                    do
                    {
                        progressCallback.Invoke(aipInstaller.Progress);

                        Thread.Sleep(250);
                    }
                    while (!installTask.IsCompleted);

                    aipInstaller.Progress.InstallState = InstallState.Complete;
                    progressCallback.Invoke(aipInstaller.Progress);
                });
            }

            // Exceptions inside the task are already mapped to UnknownError there, so this await
            // yields a status.
            var finalStatus = await installTask;

            return finalStatus;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "An unknown error occurred while attempting to start an installation process.");

            return AdmStatusCode.UnknownError;
        }
    }
}
