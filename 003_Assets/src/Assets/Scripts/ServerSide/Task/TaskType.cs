// TaskConfig.type and t_task type as stored in the task table.
public enum TaskType
{
    Target = 1,
    Achievement = 2,
}
